/*
 * Shows one drug's prescription label as a card: the tarif view (pharmacy header, patient, drug,
 * description, usage strip and end date) or, when the footer toggle is on, the U.V.H view. Each
 * view is drawn from the active label design when one is applied, and from the editable static
 * body otherwise. Setting Label fills both views. The toolbar opens the drug info and the recipe
 * customisation dialog; a saved or reset customisation raises TarifOzellestirmeChanged so the page
 * reloads the usage texts. Delete and the later-delivery tick are re-raised as the card's events.
 * CaptureLiveLabel builds a new model from the on-screen values laid over the bound model.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Forms;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiDrugLabelCard : UserControl
{
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(TarifEtiketiLabelModel),
            typeof(TarifEtiketiDrugLabelCard),
            new PropertyMetadata(null, OnLabelChanged));

    private bool _canvasesConfigured;

    public TarifEtiketiDrugLabelCard()
    {
        InitializeComponent();

        Toolbar.InfoClick += (_, _) => OpenInfoModal();
        Toolbar.EditClick += async (_, _) => await EditOzellestirmeAsync();
        Toolbar.DeleteClick += (_, e) => DeleteClick?.Invoke(this, e);

        FooterActions.AlertClick += (_, _) => _ = FrmGeriBildirimDialog.ShowAsync(Window.GetWindow(this), Label?.Barkod, Label?.DrugTitle);
        FooterActions.PersonalRecipeClick += async (_, _) => await EditOzellestirmeAsync();
        FooterActions.UvhViewToggleClick += (_, _) => ApplyUvhView(FooterActions.IsUvhViewActive);
        FooterActions.SonraTeslimCheckedChanged += (_, e) => SonraTeslimCheckedChanged?.Invoke(this, e);
    }

    public event RoutedEventHandler? DeleteClick;

    public event RoutedEventHandler? SonraTeslimCheckedChanged;

    public event EventHandler? TarifOzellestirmeChanged;

    public TarifEtiketiLabelModel? Label
    {
        get => (TarifEtiketiLabelModel?)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public bool IsSonraTeslimChecked
    {
        get => FooterActions.IsSonraTeslimChecked;
        set => FooterActions.SetSonraTeslimCheckedSilent(value);
    }

    /// <summary>The bound model's title wins; the on-screen text is used only without one.</summary>
    public string GetLiveDrugTitle()
        => Label?.DrugTitle ?? DrugTitleText.Text?.Trim() ?? string.Empty;

    public string GetLivePatientName() => PatientNameText.Text ?? string.Empty;

    /// <summary>A blank header is ignored, so the current header stays.</summary>
    public void ApplyPharmacyHeader(string? headerText)
    {
        if (string.IsNullOrWhiteSpace(headerText))
            return;

        PharmacyHeaderText.Text = headerText;
    }

    public void SetYellowGround(bool isYellow)
    {
        ContentSurface.Background = isYellow
            ? TarifEtiketiLabelTokens.UsageYellowBackgroundBrush
            : Brushes.White;
    }

    /// <summary>With a document the tarif view is the design's canvas; without one, the static body.</summary>
    public void ApplyTarifDesign(LabelDesignDocument? document, LabelDesignBindingContext context)
        => ApplyDesign(TarifCanvasView, TarifCanvasHost, StaticTarifBody, document, context);

    /// <summary>With a document the U.V.H view is the design's canvas; without one, the static body.</summary>
    public void ApplyUvhDesign(LabelDesignDocument? document, LabelDesignBindingContext context)
        => ApplyDesign(UvhCanvasView, UvhCanvasHost, StaticUvhBody, document, context);

    public void ApplyTextFlowDirection(bool isRtl)
    {
        // The card, toolbar, footer, header and end date stay left-to-right; only the label texts
        // follow the language.
        FlowDirection = FlowDirection.LeftToRight;
        TarifEtiketiRtlTextHelper.ForceLtr(Toolbar);
        TarifEtiketiRtlTextHelper.ForceLtr(FooterActions);
        TarifEtiketiRtlTextHelper.ForceLtr(PharmacyHeaderText);
        TarifEtiketiRtlTextHelper.ForceLtr(DrugEndDateText);
        TarifEtiketiRtlTextHelper.ApplyTextElement(PatientNameText, isRtl, TextAlignment.Left);
        TarifEtiketiRtlTextHelper.ApplyTextElement(DescriptionText, isRtl, TextAlignment.Left);
        TarifEtiketiRtlTextHelper.ApplyTextElement(UvhDescriptionText, isRtl, TextAlignment.Left);
        TarifEtiketiRtlTextHelper.ApplyTextElement(DrugTitleText, isRtl, TextAlignment.Center);
        TarifEtiketiRtlTextHelper.ApplyTextElement(UvhDrugTitleText, isRtl, TextAlignment.Center);
        TarifEtiketiRtlTextHelper.ApplyTextElement(UsageHighlightText, isRtl, TextAlignment.Center);
    }

    /// <summary>
    /// Returns a new model and leaves Label unchanged: the patient, header, description, U.V.H text
    /// and copy count come from the screen, everything else from the bound model.
    /// </summary>
    public TarifEtiketiLabelModel CaptureLiveLabel()
    {
        var model = Label ?? new TarifEtiketiLabelModel();
        return new TarifEtiketiLabelModel
        {
            PatientName = string.IsNullOrWhiteSpace(PatientNameText.Text) ? model.PatientName : PatientNameText.Text.Trim(),
            DoctorName = model.DoctorName,
            PrescriptionDate = model.PrescriptionDate,
            DrugEndDate = model.DrugEndDate,
            PharmacyHeader = PharmacyHeaderText.Text?.Trim() ?? model.PharmacyHeader,
            UsageHighlight = model.UsageHighlight,
            DrugTitle = DrugTitleText.Text?.Trim() ?? model.DrugTitle,
            Description = DescriptionText.Text?.Trim() ?? model.Description,
            UvhDescription = string.IsNullOrWhiteSpace(UvhDescriptionText.Text) ? model.UvhDescription : UvhDescriptionText.Text.Trim(),
            Price = model.Price,
            CopyCount = Math.Max(1, Toolbar.CopyCount),
            UsageLines = model.UsageLines.ToList(),
            Barkod = model.Barkod,
            Adet = model.Adet,
            Periyot = model.Periyot,
            Doz = model.Doz,
            DesignJson = model.DesignJson,
        };
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is TarifEtiketiDrugLabelCard card && e.NewValue is TarifEtiketiLabelModel label)
            card.ApplyLabel(label);
    }

    private void ApplyLabel(TarifEtiketiLabelModel label)
    {
        PharmacyHeaderText.Text = label.PharmacyHeader;
        PatientNameText.Text = label.PatientName;
        DrugTitleText.Text = label.DrugTitle;
        UvhDrugTitleText.Text = label.DrugTitle;
        DescriptionText.Text = label.Description;
        UsageHighlightText.Text = label.UsageHighlight;
        DrugEndDateText.Text = "İlaç Bitiş: " + label.DrugEndDate;
        UvhDescriptionText.Text = string.IsNullOrWhiteSpace(label.UvhDescription) ? label.Description : label.UvhDescription;
        Toolbar.SetCopyCount(label.CopyCount);
        ApplyUvhView(FooterActions.IsUvhViewActive);
    }

    private void ApplyDesign(
        LabelDesign.LabelDesignCanvasView canvas,
        FrameworkElement canvasHost,
        FrameworkElement staticBody,
        LabelDesignDocument? document,
        LabelDesignBindingContext context)
    {
        if (!_canvasesConfigured)
        {
            TarifCanvasView.ConfigureAsCardDisplay();
            UvhCanvasView.ConfigureAsCardDisplay();
            _canvasesConfigured = true;
        }

        if (document is null)
        {
            canvasHost.Visibility = Visibility.Collapsed;
            staticBody.Visibility = Visibility.Visible;
            return;
        }

        // The canvas gets a copy, so its edits never reach the caller's document.
        canvas.SetBindingContext(context);
        canvas.BindDocument(LabelDesignJson.Clone(document));
        staticBody.Visibility = Visibility.Collapsed;
        canvasHost.Visibility = Visibility.Visible;
    }

    private void ApplyUvhView(bool isUvhView)
    {
        TarifViewBody.Visibility = isUvhView ? Visibility.Collapsed : Visibility.Visible;
        UvhViewBody.Visibility = isUvhView ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OpenInfoModal()
    {
        var (selectedLang, selectedLangCode) = FrmIlacBilgilendirmeDialog.ResolveLanguageFromVisual(this);
        FrmIlacBilgilendirmeDialog.Show(
            Window.GetWindow(this),
            Label?.Barkod ?? string.Empty,
            Label?.DrugTitle ?? DrugTitleText.Text,
            null,
            selectedLang,
            selectedLangCode);
    }

    /// <summary>
    /// Loads the drug's saved customisation, lets the user edit it, then saves it (or deletes it
    /// for "Varsayılanı Getir") on the server. Only a stored change raises TarifOzellestirmeChanged.
    /// </summary>
    private async Task EditOzellestirmeAsync()
    {
        var barkod = Label?.Barkod;
        if (string.IsNullOrWhiteSpace(barkod))
        {
            AppNotificationService.ShowWarning(this, "Tarif Özelleştirme", "Bu ilacın barkodu olmadığı için tarif özelleştirilemez.");
            return;
        }

        try
        {
            var istemciAnahtar = AppContext.Current.IstemciAnahtar;
            var kayit = await AppContext.Current.Api.GetClientIlacTarifOzellestirmeAsync(
                new ClientIlacTarifOzellestirmeGetRequest { IstemciAnahtar = istemciAnahtar, Barkod = barkod });
            var state = kayit.Success && kayit.Data is { HasKayit: true }
                ? TarifOzellestirmeApiMapper.ToState(kayit.Data)
                : TarifOzellestirmeState.CreateDefault();

            var result = FrmTarifOzellestirmeDialog.Show(Window.GetWindow(this), GetLiveDrugTitle(), state);
            if (result is null)
                return;

            var response = await TarifOzellestirmeApiMapper.SendDialogResultAsync(istemciAnahtar, barkod, result);
            if (!response.Success)
            {
                AppNotificationService.ShowWarning(this, "Tarif Özelleştirme", response.Message ?? "Tarif kaydedilemedi.");
                return;
            }

            FooterActions.ShowPersonalRecipe = result.Action == TarifOzellestirmeDialogAction.Save
                && result.State.ShouldShowPersonalRecipe;
            TarifOzellestirmeChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(this, "Tarif Özelleştirme", "Tarif kaydedilemedi.",
                AppErrorDetail.FromException(ex, "TarifEtiketiDrugLabelCard.Ozellestirme", "Tarif kaydedilemedi."));
        }
    }
}
