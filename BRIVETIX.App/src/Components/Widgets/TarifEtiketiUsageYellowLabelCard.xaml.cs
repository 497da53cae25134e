/*
 * Shows one prescription label as a card with two bodies sharing the same grid row. The normal
 * body shows usage lines, drug, patient and end date; the alternate body lets the patient name and
 * description be edited. Setting Label fills both bodies through ApplyLabel, and the footer toggle
 * decides which body is visible. Toolbar and footer buttons either open the info and feedback
 * dialogs or are re-raised as the card's own DeleteClick and SonraTeslimCheckedChanged events.
 * Patient name edits are kept in a private field and mirrored to both bodies. CaptureLiveLabel
 * builds a fresh model from the on-screen values laid over the bound model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiUsageYellowLabelCard : UserControl
{
    /// <summary>
    /// Changes go through OnLabelChanged, which ignores null, so clearing Label leaves the previous
    /// label's text on screen.
    /// </summary>
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(TarifEtiketiLabelModel),
            typeof(TarifEtiketiUsageYellowLabelCard),
            new PropertyMetadata(null, OnLabelChanged));

    public TarifEtiketiLabelModel? Label
    {
        get => (TarifEtiketiLabelModel?)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    /// <summary>
    /// Writing UvhPatientNameText.Text inside SetPatientName raises TextChanged, which calls
    /// SetPatientName again. This flag makes that nested call return at once.
    /// </summary>
    private bool _syncingPatientName;
    /// <summary>
    /// The name as typed, not uppercased. GetLivePatientName and CaptureLiveLabel read it.
    /// </summary>
    private string _patientName = string.Empty;

    public TarifEtiketiUsageYellowLabelCard()
    {
        InitializeComponent();

        Toolbar.InfoClick += (_, _) => OpenInfoModal();
        Toolbar.DeleteClick += (_, e) => DeleteClick?.Invoke(this, e);

        FooterActions.AlertClick += (_, _) => OpenGeriBildirimModal();
        // The footer's state is read when the toggle fires, so the body shown follows the footer.
        FooterActions.UvhViewToggleClick += (_, _) => ApplyUvhView(FooterActions.IsUvhViewActive);
        FooterActions.SonraTeslimCheckedChanged += (_, e) => SonraTeslimCheckedChanged?.Invoke(this, e);
    }

    public event RoutedEventHandler? DeleteClick;

    public event RoutedEventHandler? SonraTeslimCheckedChanged;

    public bool IsSonraTeslimChecked
    {
        get => FooterActions.IsSonraTeslimChecked;
        set => FooterActions.SetSonraTeslimCheckedSilent(value);
    }

    /// <summary>
    /// The bound model's title wins. The trimmed on-screen text is used only when there is no Label
    /// or its DrugTitle is null.
    /// </summary>
    public string GetLiveDrugTitle()
        => Label?.DrugTitle ?? DrugTitleText.Text?.Trim() ?? string.Empty;

    public string GetLivePatientName() => _patientName;

    public void ApplyPharmacyHeader(string? headerText)
    {
        // A blank or whitespace header is ignored, so the current header stays.
        if (string.IsNullOrWhiteSpace(headerText))
            return;

        YellowHeaderText.Text = headerText;
    }

    public void SetYellowGround(bool isYellow)
    {
        ContentSurface.Background = isYellow
            ? TarifEtiketiLabelTokens.UsageYellowBackgroundBrush
            : System.Windows.Media.Brushes.White;
    }

    public void ApplyTextFlowDirection(bool isRtl)
    {
        // The card's own flow is always left-to-right, and the toolbar, footer, header and end
        // date are pinned to LTR. Only the elements passed to ApplyTextElement follow isRtl: names
        // and description align left, drug titles are centered.
        FlowDirection = FlowDirection.LeftToRight;

        TarifEtiketiRtlTextHelper.ForceLtr(Toolbar);
        TarifEtiketiRtlTextHelper.ForceLtr(FooterActions);
        TarifEtiketiRtlTextHelper.ForceLtr(YellowHeaderText);
        TarifEtiketiRtlTextHelper.ForceLtr(DrugEndDateText);

        TarifEtiketiRtlTextHelper.ApplyTextElement(
            PatientNameText,
            isRtl,
            TextAlignment.Left);

        TarifEtiketiRtlTextHelper.ApplyTextElement(
            UvhPatientNameText,
            isRtl,
            TextAlignment.Left);

        TarifEtiketiRtlTextHelper.ApplyTextElement(
            UvhDescriptionText,
            isRtl,
            TextAlignment.Left);

        TarifEtiketiRtlTextHelper.ApplyTextElement(
            DrugTitleText,
            isRtl,
            TextAlignment.Center);

        TarifEtiketiRtlTextHelper.ApplyTextElement(
            UvhDrugTitleText,
            isRtl,
            TextAlignment.Center);

        TarifEtiketiRtlTextHelper.ApplyTextElement(
            UsageLinesList,
            isRtl,
            null);
    }

    private void OpenInfoModal()
    {
        var owner = Window.GetWindow(this);
        var drugTitle = Label?.DrugTitle ?? DrugTitleText.Text;
        var barkod = Label?.Barkod ?? string.Empty;
        var (selectedLang, selectedLangCode) =
            Forms.FrmIlacBilgilendirmeDialog.ResolveLanguageFromVisual(this);
        Forms.FrmIlacBilgilendirmeDialog.Show(
            owner,
            barkod,
            drugTitle,
            null,
            selectedLang,
            selectedLangCode);
    }

    private void OpenGeriBildirimModal()
    {
        // The returned task is discarded, so the card does not wait for the dialog.
        _ = Forms.FrmGeriBildirimDialog.ShowAsync(
            Window.GetWindow(this),
            Label?.Barkod,
            Label?.DrugTitle);
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TarifEtiketiUsageYellowLabelCard card || e.NewValue is not TarifEtiketiLabelModel label)
            return;

        card.ApplyLabel(label);
    }

    private void ApplyLabel(TarifEtiketiLabelModel label)
    {
        YellowHeaderText.Text = label.PharmacyHeader;
        DrugTitleText.Text = label.DrugTitle;
        UvhDrugTitleText.Text = label.DrugTitle;
        SetPatientName(label.PatientName);
        DrugEndDateText.Text = "İlaç Bitiş: " + label.DrugEndDate;

        // When the model has no usage lines, four fixed default lines are shown instead. Because
        // CaptureLiveLabel reads ItemsSource, those defaults then end up in the captured model.
        UsageLinesList.ItemsSource = label.UsageLines.Count > 0
            ? label.UsageLines
            : new List<string>
            {
                "✓ 1 TANE",
                "✓ BOL SU İLE İÇİNİZ",
                "✓ AÇ VEYA TOK KARNINA",
                "✓ YUTULACAK",
            };

        // The editable description falls back to Description when UvhDescription is blank.
        UvhDescriptionText.Text = string.IsNullOrWhiteSpace(label.UvhDescription)
            ? label.Description
            : label.UvhDescription;

        Toolbar.SetCopyCount(label.CopyCount);
        // The current footer toggle is reapplied, so a new label opens in whichever view is
        // active.
        ApplyUvhView(FooterActions.IsUvhViewActive);
    }

    private void ApplyUvhView(bool isUvhView)
    {
        ElderlyTarifBody.Visibility = isUvhView ? Visibility.Collapsed : Visibility.Visible;
        UvhViewBody.Visibility = isUvhView ? Visibility.Visible : Visibility.Collapsed;
    }

    public TarifEtiketiLabelModel CaptureLiveLabel()
    {
        // A new model is returned and Label is not changed. Fields the card does not display are
        // copied from the bound model, or from a fresh empty model when Label is null.
        var model = Label ?? new TarifEtiketiLabelModel();
        var usageLines = UsageLinesList.ItemsSource as System.Collections.Generic.IEnumerable<string>
                         ?? model.UsageLines;

        return new TarifEtiketiLabelModel
        {
            PatientName = string.IsNullOrWhiteSpace(_patientName)
                ? model.PatientName
                : _patientName,
            DoctorName = model.DoctorName,
            PrescriptionDate = model.PrescriptionDate,
            DrugEndDate = model.DrugEndDate,
            PharmacyHeader = YellowHeaderText.Text?.Trim() ?? model.PharmacyHeader,
            UsageHighlight = model.UsageHighlight,
            DrugTitle = DrugTitleText.Text?.Trim() ?? model.DrugTitle,
            Description = model.Description,
            UvhDescription = string.IsNullOrWhiteSpace(UvhDescriptionText.Text)
                ? model.UvhDescription
                : UvhDescriptionText.Text.Trim(),
            Price = model.Price,
            CopyCount = Math.Max(1, Toolbar.CopyCount),
            UsageLines = usageLines.ToList(),
            Barkod = model.Barkod,
            Adet = model.Adet,
            Periyot = model.Periyot,
            Doz = model.Doz,
            DesignJson = model.DesignJson,
        };
    }

    private void UvhPatientNameText_TextChanged(object sender, TextChangedEventArgs e)
    {
        SetPatientName(UvhPatientNameText.Text);
    }

    /// <summary>
    /// This is the single path for the patient name. It stores the raw value, shows it uppercased
    /// with Turkish rules in the normal body (for example "ilker" becomes "İLKER"), and puts the
    /// raw value in the edit box. The inequality checks skip writes that would change nothing.
    /// </summary>
    private void SetPatientName(string value)
    {
        if (_syncingPatientName)
            return;

        _syncingPatientName = true;
        try
        {
            _patientName = value;

            var upper = value.ToUpper(CultureInfo.GetCultureInfo("tr-TR"));
            if (PatientNameText.Text != upper)
                PatientNameText.Text = upper;

            if (UvhPatientNameText.Text != value)
                UvhPatientNameText.Text = value;
        }
        finally
        {
            // The flag is cleared in finally, so an exception during the writes cannot leave later
            // edits ignored.
            _syncingPatientName = false;
        }
    }
}
