/*
 * Draws a label preview image from the active template document and the data held in its fields.
 * Callers pass pharmacy context, templates and prescription data through separate setters. Each
 * setter stores its values and renders again, so they can be called in any order, and an empty
 * hint shows until a template is available. Picking from the dropdown swaps the document, reports
 * the new id through ActiveTemplateChanged and renders again.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Components.Widgets;

/// <summary>
/// Sipariş / Sonrası Al barkod önizleme kartı — Dizayn-1 gibi şablon şeridi + sabit 80×50 renderer.
/// </summary>
public partial class SonraTeslimLabelPreviewCard : UserControl
{
    /// <summary>
    /// Created once per template selection and reused for every render, so only LoadTemplates or
    /// the dropdown can change it.
    /// </summary>
    private LabelDesignDocument? _activeDocument;
    private ClientHesapResponse? _hesap;
    private string? _etiketteTelefonOverride;
    private string? _pharmacyHeader;
    private IReadOnlyList<LabelDesignSelectableTemplate> _templates =
        Array.Empty<LabelDesignSelectableTemplate>();

    private bool _showEczaneAdi = true;
    private bool _showEczaneTelefon = true;
    private string _prescriptionNumber = string.Empty;
    private string _patientName = string.Empty;
    private string _remainingAmount = string.Empty;
    private IReadOnlyList<SonraTeslimDrugLineModel> _drugs = Array.Empty<SonraTeslimDrugLineModel>();
    private int _sequenceNumber = 1;

    public string? ActiveTemplateId { get; private set; }

    public event EventHandler<string?>? ActiveTemplateChanged;

    public SonraTeslimLabelPreviewCard()
    {
        InitializeComponent();
        TemplateDropdown.TemplateSelected += TemplateDropdown_TemplateSelected;
    }

    public void SetPharmacyContext(
        string? pharmacyHeader,
        ClientHesapResponse? hesap,
        bool showEczaneAdi = true,
        bool showEczaneTelefon = true,
        string? etiketteTelefonOverride = null)
    {
        // A blank header or phone override is stored as null; any other value is trimmed.
        _pharmacyHeader = string.IsNullOrWhiteSpace(pharmacyHeader) ? null : pharmacyHeader.Trim();
        _hesap = hesap;
        _showEczaneAdi = showEczaneAdi;
        _showEczaneTelefon = showEczaneTelefon;
        _etiketteTelefonOverride = string.IsNullOrWhiteSpace(etiketteTelefonOverride)
            ? null
            : etiketteTelefonOverride.Trim();

        RenderPreview();
    }

    public void LoadTemplates(IReadOnlyList<LabelDesignSelectableTemplate>? templates, string? preferredId)
    {
        _templates = templates ?? Array.Empty<LabelDesignSelectableTemplate>();
        // When the helper returns null, both the id and the document become null and the preview
        // shows the empty hint.
        LabelDesignSelectableTemplate? active =
            LabelDesignTemplateListHelper.ResolveActive(_templates, preferredId);

        ActiveTemplateId = active?.Id;
        _activeDocument = active?.CreateDocument();

        TemplateDropdown.BindTemplates(_templates, ActiveTemplateId);
        RenderPreview();
    }

    public void ApplyPreview(
        string? prescriptionNumber,
        string? patientName,
        string? remainingAmount,
        IEnumerable<SonraTeslimDrugLineModel>? drugs,
        int sequenceNumber)
    {
        _prescriptionNumber = prescriptionNumber ?? string.Empty;
        _patientName = patientName ?? string.Empty;
        _remainingAmount = remainingAmount ?? string.Empty;
        // Copied into a list, so a lazy or changing sequence is read only once; the line objects
        // themselves are still shared.
        _drugs = drugs?.ToList() ?? new List<SonraTeslimDrugLineModel>();
        _sequenceNumber = sequenceNumber;

        RenderPreview();
    }

    public void ClearPreview(int nextSequenceNumber)
    {
        // Empties the text fields and drugs but keeps the template and pharmacy context.
        ApplyPreview(string.Empty, string.Empty, string.Empty, Array.Empty<SonraTeslimDrugLineModel>(), nextSequenceNumber);
    }

    private void TemplateDropdown_TemplateSelected(object? sender, LabelDesignSelectableTemplate template)
    {
        ActiveTemplateId = template.Id;
        _activeDocument = template.CreateDocument();
        // Listeners hear the new id before the preview is drawn again.
        ActiveTemplateChanged?.Invoke(this, ActiveTemplateId);
        RenderPreview();
    }

    private void RenderPreview()
    {
        LabelDesignDocument? document =
            _activeDocument ?? LabelDesignTemplateListHelper.ResolveActive(_templates, ActiveTemplateId)?.CreateDocument();

        if (document is null)
        {
            PreviewImage.Source = null;
            EmptyHint.Visibility = Visibility.Visible;
            LabelSurface.Background = System.Windows.Media.Brushes.White;
            return;
        }

        EmptyHint.Visibility = Visibility.Collapsed;

        SonraTeslimEtiketLabelModel labelModel = SonraTeslimPrintService.CreateLabelModel(
            _sequenceNumber,
            _prescriptionNumber,
            _patientName,
            _remainingAmount,
            _drugs,
            _pharmacyHeader);

        LabelDesignBindingContext bindings = new()
        {
            SonraTeslim = labelModel,
            Hesap = _hesap,
            ShowEczaneAdi = _showEczaneAdi,
            ShowEczaneTelefon = _showEczaneTelefon,
            EtiketteTelefonOverride = _etiketteTelefonOverride
        };

        // Every template is drawn at this fixed pixel size, whatever the document's own canvas
        // size.
        int renderW = 380;
        int renderH = 229;

        // The renderer returns a base64 PNG, which FromBase64 turns back into an image source.
        string pngBase64 = LabelDesignPreviewRenderer.RenderToPngBase64(document, renderW, renderH, bindings);
        PreviewImage.Source = LabelDesignPreviewRenderer.FromBase64(pngBase64);
        // Sets the surface to the document's canvas background, with white when it cannot be
        // parsed, as in the empty case.
        LabelSurface.Background = LabelDesignBrushHelper.Parse(
            document.Canvas.Background,
            System.Windows.Media.Brushes.White);
    }
}
