/*
 * Runs the label-template editor: it loads a design for the chosen label type, lets the user add
 * palette items by click or drag, switches between system and user templates, and saves or prints
 * the result. `_document` is the single design being edited; `BindDocument` hands that same
 * instance to both the canvas and the property grid, so edits in either show up in the other.
 * Template switches, creation and deletion replace `_document`, then rebind it, then rebuild the
 * template list, and usually record the active template id. Saves write the user-template list and
 * the design to the scope held in `_sablonKapsam`, which loading and the save dialogs can change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Printing;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Components.LabelDesign.Templates;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.Shared.UygulamaAyar;
using PrintDialog = System.Windows.Controls.PrintDialog;
using Brushes = System.Windows.Media.Brushes;
using Point = System.Windows.Point;
using TextBox = System.Windows.Controls.TextBox;

namespace BRIVETIX.App.Components.Widgets;

public partial class EtiketSablonEditorPanel : UserControl
{
    /// <summary>
    /// Used only to format the card dates; the pattern is fixed, so this culture mainly supplies
    /// the separators.
    /// </summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Set again by every `Load`; palette contents, template lists, settings keys and saves are all
    /// keyed on this value.
    /// </summary>
    private string _etiketTuru = "tarif";
    /// <summary>
    /// Either a system template id or a user template id; null means the design matches no template
    /// card, for example a blank design from "Yeni şablon".
    /// </summary>
    private string? _activeTemplateId;
    /// <summary>
    /// An initial empty document, so the bindings and `Document` have an object before the first
    /// `Load`.
    /// </summary>
    private LabelDesignDocument _document = LabelDesignJson.CreateEmpty("tarif");
    private readonly List<LabelDesignUserTemplate> _userTemplates = new();
    /// <summary>
    /// Raised while the label-type combo is filled or set from code, so those changes don't run
    /// `OnEtiketTuruSelectChanged` and reload the design.
    /// </summary>
    private bool _suppressTuruChange;
    /// <summary>
    /// Guards `SaveActiveDesignAsync` so it can't run twice at the same time.
    /// </summary>
    private bool _saving;
    private LabelDesignBindingContext? _bindingContext;
    /// <summary>
    /// The scope that `PersistUserTemplatesAsync` writes to. Template loading sets it to the scope
    /// the list came from, the save buttons set it from the user's choice, and a company save that
    /// doesn't read back can reset it.
    /// </summary>
    private UygulamaAyarKapsam _sablonKapsam = UygulamaAyarKapsam.Istemci;
    /// <summary>
    /// Press position and payload of a palette chip, kept between mouse-down and mouse-move so a
    /// drag can be told apart from a click.
    /// </summary>
    private Point _paletteDragStart;
    private bool _paletteDragging;
    private string? _palettePayload;

    public EtiketSablonEditorPanel()
    {
        InitializeComponent();

        // The grid always edits whatever the canvas has selected; a null selection clears it.
        CanvasView.SelectionChanged += (_, el) => PropertyGrid.BindElement(el);
        CanvasView.PaletteItemDropped += (_, args) => DropPaletteItem(args.Item1, args.Item2);
        PropertyGrid.DocumentMetaChanged += (_, _) => RefreshCanvasSizeHint();
        // The grid is unbound only when the canvas reports that it really deleted the selection.
        PropertyGrid.DeleteElementRequested += (_, _) =>
        {
            if (CanvasView.RequestDeleteSelected())
                PropertyGrid.BindElement(null);
        };

        // The panel must be focusable so that `PreviewKeyDown` reaches it for Delete and
        // Backspace.
        Focusable = true;
        PreviewKeyDown += (_, e) =>
        {
            if (e.Key != Key.Delete && e.Key != Key.Back)
                return;
            // Delete or Backspace typed in a text box edits text and must not remove the selected
            // element.
            if (Keyboard.FocusedElement is System.Windows.Controls.Primitives.TextBoxBase)
                return;
            if (CanvasView.SelectedElement == null)
                return;
            // The key is marked handled only when an element is selected, so in every other case
            // it passes through unchanged.
            e.Handled = true;
            if (CanvasView.RequestDeleteSelected())
                PropertyGrid.BindElement(null);
        };

        // These entries line up by index with the factors in `ApplyZoom`, so the two lists must
        // keep the same order and length.
        ZoomSelect.ItemsSource = new[] { "1x", "1.5x", "2x", "3x" };
        ZoomSelect.SelectedIndex = 0;
        // Listens for `SelectedIndex` changes through the dependency-property descriptor while the
        // combo is loaded; the hookup is skipped if the descriptor comes back null.
        TrackedValueChangedHelper.Add(
            DependencyPropertyDescriptor.FromProperty(SettingsCompactSelect.SelectedIndexProperty, typeof(SettingsCompactSelect)),
            ZoomSelect, (_, _) => ApplyZoom());

        // Makes the toggle's look match the canvas's starting `ShowTypeBadgesAlways` value before
        // any click.
        SyncTypeBadgesToggleChrome();

        BrivetixAdvancedToolTip.Attach(
            TypeBadgesToggleHost,
            "Alan etiketleri",
            "Tuvaldeki gri tür rozetlerini (Hasta, İlaç adı vb.) gösterir veya gizler. Kapalıyken yalnızca üzerine gelince / seçilince görünür.",
            null,
            "Tuval",
            "Tıklayarak aç / kapat");

        // Fills the combo before the change listener is attached, so filling it can't trigger a
        // reload.
        PopulateEtiketTuruSelect();
        TrackedValueChangedHelper.Add(
            DependencyPropertyDescriptor.FromProperty(LabeledSelect.SelectedIndexProperty, typeof(LabeledSelect)),
            EtiketTuruSelect, (_, _) => OnEtiketTuruSelectChanged());

        // Arrow buttons step the palette sideways; every scroll or resize rechecks which arrows
        // are usable.
        PalettePrevBtn.MouseLeftButtonUp += (_, _) => ScrollPalette(-1);
        PaletteNextBtn.MouseLeftButtonUp += (_, _) => ScrollPalette(1);
        PaletteScroller.ScrollChanged += (_, _) => UpdatePaletteNavButtons();
        // Swallowing the wheel keeps the strip from scrolling under the mouse wheel, so it moves
        // only through the arrows.
        PaletteScroller.PreviewMouseWheel += (_, e) => e.Handled = true;
        SizeChanged += (_, _) => UpdatePaletteNavButtons();
    }

    public LabelDesignDocument Document => _document;

    public string EtiketTuru => _etiketTuru;

    /// <summary>
    /// Returns the id only when it belongs to a loaded user template; a system template id or a
    /// stale id gives null.
    /// </summary>
    public string? ActiveUserTemplateId =>
        _userTemplates.Any(t => string.Equals(t.Id, _activeTemplateId, StringComparison.Ordinal))
            ? _activeTemplateId
            : null;

    public event EventHandler? DesignSaved;
    public event EventHandler? UserTemplatesChanged;

    public void SetSourceHint(string text)
    {
        // Kaynak etiketi kaldırıldı — aktif şablon vurgusu zaten listede.
    }

    /// <summary>
    /// The context supplies live values for the canvas preview, for company-info elements added
    /// from the palette, and for printing.
    /// </summary>
    public void SetBindingContext(LabelDesignBindingContext? context)
    {
        _bindingContext = context;
        CanvasView.SetBindingContext(context);
    }

    /// <summary>
    /// Reloads settings and account data, then opens the type's remembered active template. If
    /// there is none, it falls back to a saved client or company design, and failing that to the
    /// catalog default.
    /// </summary>
    public async Task ActivateAsync(string? preferredEtiketTuru = null)
    {
        try
        {
            // If loading settings throws, activation goes on with whatever settings are already
            // held.
            await AppContext.Current.Ayarlar.LoadAsync();
        }
        catch
        {
        }

        try
        {
            var hesap = new HesapService();
            await hesap.LoadAsync();
            SetBindingContext(new LabelDesignBindingContext { Hesap = hesap.Current });
        }
        catch
        {
            // Hesap yüklenemezse bağlantı önizlemesi boş kalır.
            SetBindingContext(null);
        }

        // With no preferred type the panel opens on "raf", whereas `Load` falls back to "tarif"
        // for a blank type.
        var etiketTuru = string.IsNullOrWhiteSpace(preferredEtiketTuru) ? "raf" : preferredEtiketTuru!;
        SelectEtiketTuruInCombo(etiketTuru);

        var activeId = AppContext.Current.Ayarlar.GetAktifSablonId(etiketTuru);
        // The catalog merges the system templates with the user templates stored in settings, so
        // `ResolveActive` can match an id of either kind.
        var catalog = LabelDesignTemplateListHelper.ForEtiketTuru(etiketTuru, AppContext.Current.Ayarlar.GetEtiketSablonlarJson(etiketTuru));
        var activeSelectable = LabelDesignTemplateListHelper.ResolveActive(catalog, activeId);

        if (activeSelectable != null)
        {
            // The id goes in explicitly, so `Load` marks that card active instead of re-deriving
            // the id.
            Load(etiketTuru, activeSelectable.CreateDocument(), activeSelectable.Id);
            SetSourceHint(
                activeSelectable.IsSystem
                    ? $"Kaynak: sistem şablonu — {activeSelectable.Name}"
                    : $"Kaynak: kullanıcı şablonu — {activeSelectable.Name}");
            return;
        }

        // No usable active template was found: load the saved design, or null, which makes `Load`
        // use the catalog default.
        var (existing, source) = ResolveExistingDesign(etiketTuru);
        Load(etiketTuru, existing, activeTemplateId: null);
        SetSourceHint(source);
    }

    /// <summary>
    /// Replaces the edited design, reloads the user templates for the type, settles which template
    /// card is active and rebuilds every view. It is the only path that also redraws the palette
    /// for a new type.
    /// </summary>
    public void Load(string etiketTuru, LabelDesignDocument? existing = null, string? activeTemplateId = null)
    {
        _etiketTuru = string.IsNullOrWhiteSpace(etiketTuru) ? "tarif" : etiketTuru;
        // Clones the input so editing never changes the caller's or the template's document; if
        // the default also resolves to null, an empty design is used.
        _document = existing != null
            ? LabelDesignJson.Clone(existing)
            : LabelDesignJson.Clone(
                LabelDesignTemplateCatalog.ResolveDefault(_etiketTuru, AppContext.Current.Ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.EtiketBoyutu"))?.CreateDocument() ??
                LabelDesignJson.CreateEmpty(_etiketTuru));
        // Forces the document's type to match the panel, even when the stored design recorded
        // another type.
        _document.EtiketTuru = _etiketTuru;
        // A design with no paper size gets 50x30, and its canvas dimensions are updated to match.
        if (string.IsNullOrWhiteSpace(_document.PaperSize))
        {
            _document.PaperSize = "50x30";
            LabelDesignPaperSizes.ApplyToCanvas(_document.Canvas, _document.PaperSize);
        }

        // Must run before the template list is rebuilt, because the user cards are built from
        // `_userTemplates`.
        LoadUserTemplatesFromAyar();
        var printerSize = AppContext.Current.Ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.EtiketBoyutu");
        // Order of preference for the active id: the caller's explicit id, then the saved active
        // id, then the default template id, but the default only when no existing design was
        // passed in.
        _activeTemplateId = activeTemplateId
                            ?? AppContext.Current.Ayarlar.GetAktifSablonId(_etiketTuru)
                            ?? (existing == null ? LabelDesignTemplateCatalog.ResolveDefault(_etiketTuru, printerSize)?.TemplateId : null);

        BindDocument();
        RebuildTemplateList();
        RebuildPalette();
    }

    /// <summary>
    /// Items are built in the same order as `LabelDesignEtiketTurleri.All`, so a combo index maps
    /// straight to a type.
    /// </summary>
    private void PopulateEtiketTuruSelect()
    {
        _suppressTuruChange = true;
        EtiketTuruSelect.ItemsSource = LabelDesignEtiketTurleri.All
            .Select(t => $"{LabelDesignEtiketTurleri.DisplayName(t)} Etiketi")
            .ToList();
        _suppressTuruChange = false;
    }

    private void SelectEtiketTuruInCombo(string tur)
    {
        _suppressTuruChange = true;
        // A type not in the list yields the default tuple, so index 0 is selected; for example, an
        // unknown "xyz" selects the first type.
        var idx = LabelDesignEtiketTurleri.All
            .Select((x, i) => (x, i))
            .FirstOrDefault(t => string.Equals(t.x, tur, StringComparison.OrdinalIgnoreCase)).i;
        EtiketTuruSelect.SelectedIndex = idx;
        _suppressTuruChange = false;
    }

    /// <summary>
    /// Runs the same resolution as `ActivateAsync` for the newly picked type.
    /// </summary>
    private void OnEtiketTuruSelectChanged()
    {
        if (_suppressTuruChange)
            return;
        var idx = EtiketTuruSelect.SelectedIndex;
        if (idx < 0 || idx >= LabelDesignEtiketTurleri.All.Count)
            return;

        var yeniTur = LabelDesignEtiketTurleri.All[idx];
        // Picking the type that is already shown does nothing, so the design being edited is kept.
        if (string.Equals(_etiketTuru, yeniTur, StringComparison.OrdinalIgnoreCase))
            return;

        var activeId = AppContext.Current.Ayarlar.GetAktifSablonId(yeniTur);
        var catalog = LabelDesignTemplateListHelper.ForEtiketTuru(yeniTur, AppContext.Current.Ayarlar.GetEtiketSablonlarJson(yeniTur));
        var activeSelectable = LabelDesignTemplateListHelper.ResolveActive(catalog, activeId);

        if (activeSelectable != null)
        {
            Load(yeniTur, activeSelectable.CreateDocument(), activeSelectable.Id);
            SetSourceHint(
                activeSelectable.IsSystem
                    ? $"Kaynak: sistem şablonu — {activeSelectable.Name}"
                    : $"Kaynak: kullanıcı şablonu — {activeSelectable.Name}");
            return;
        }

        var (existing, source) = ResolveExistingDesign(yeniTur);
        Load(yeniTur, existing, activeTemplateId: null);
        SetSourceHint(source);
    }

    /// <summary>
    /// Checks the saved design for this workstation first, then the company's; JSON that fails to
    /// deserialize falls through to the next source. It returns a source text for the hint along
    /// with the design.
    /// </summary>
    private static (LabelDesignDocument? Document, string Source) ResolveExistingDesign(string etiketTuru)
    {
        var ayar = AppContext.Current.Ayarlar;

        var istemciKey = EtiketTasarimAyarKeys.ForIstemci(etiketTuru);
        var istemciJson = ayar.GetValue(UygulamaAyarKapsam.Istemci, istemciKey);
        if (!string.IsNullOrWhiteSpace(istemciJson))
        {
            var doc = LabelDesignJson.Deserialize(istemciJson);
            if (doc != null)
                return (doc, $"Kaynak: bu istemci — {EtiketTasarimAyarKeys.DisplayName(etiketTuru)}");
        }

        var firmaKey = EtiketTasarimAyarKeys.ForFirma(etiketTuru);
        var firmaJson = ayar.GetValue(UygulamaAyarKapsam.Firma, firmaKey);
        if (!string.IsNullOrWhiteSpace(firmaJson))
        {
            var doc = LabelDesignJson.Deserialize(firmaJson);
            if (doc != null)
                return (doc, $"Kaynak: firma — {EtiketTasarimAyarKeys.DisplayName(etiketTuru)}");
        }

        // A null document tells `Load` to build the catalog default.
        return (null, $"Kaynak: şablon — {EtiketTasarimAyarKeys.DisplayName(etiketTuru)}");
    }

    /// <summary>
    /// Without a forced scope, a client list that is non-empty and not "[]" wins; otherwise the
    /// company list is used, even if it is empty. Either way `_sablonKapsam` ends up on the scope
    /// that was read, so later saves write back to that same list.
    /// </summary>
    private void LoadUserTemplatesFromAyar(UygulamaAyarKapsam? forceKapsam = null)
    {
        _userTemplates.Clear();
        var ayar = AppContext.Current.Ayarlar;
        if (forceKapsam == null)
        {
            var istemciJson = ayar.GetValue(UygulamaAyarKapsam.Istemci, EtiketTasarimAyarKeys.SablonlarForKapsam(UygulamaAyarKapsam.Istemci, _etiketTuru));
            if (!string.IsNullOrWhiteSpace(istemciJson) && istemciJson.Trim() != "[]")
            {
                _sablonKapsam = UygulamaAyarKapsam.Istemci;
                _userTemplates.AddRange(LabelDesignUserTemplateJson.DeserializeList(istemciJson));
                return;
            }

            _sablonKapsam = UygulamaAyarKapsam.Firma;
            var firmaJson = ayar.GetValue(UygulamaAyarKapsam.Firma, EtiketTasarimAyarKeys.SablonlarForKapsam(UygulamaAyarKapsam.Firma, _etiketTuru));
            _userTemplates.AddRange(LabelDesignUserTemplateJson.DeserializeList(firmaJson));
            return;
        }

        // With a forced scope, only that scope's list is read.
        _sablonKapsam = forceKapsam.Value;
        var json = ayar.GetValue(_sablonKapsam, EtiketTasarimAyarKeys.SablonlarForKapsam(_sablonKapsam, _etiketTuru));
        _userTemplates.AddRange(LabelDesignUserTemplateJson.DeserializeList(json));
    }

    private static string KapsamDisplayName(UygulamaAyarKapsam kapsam) =>
        kapsam == UygulamaAyarKapsam.Istemci ? "bu istemci" : "firma";

    /// <summary>
    /// Rebinding both views and re-applying zoom is needed after any change to `_document`, because
    /// the old instance stays bound until this runs.
    /// </summary>
    private void BindDocument()
    {
        CanvasView.BindDocument(_document);
        PropertyGrid.BindDocument(_document);
        RefreshCanvasSizeHint();
        ApplyZoom();
    }

    private void RefreshCanvasSizeHint()
    {
        // Usable width is the paper width minus the side margins, never below zero; for example 50
        // mm with margins of 2 and 3 shows "45.0 mm".
        var useW = Math.Max(
            0,
            _document.Canvas.WidthMm - _document.Canvas.MarginLeft - _document.Canvas.MarginRight);
        CanvasSizeHint.Text =
            $"{LabelDesignPaperSizes.FormatSizeLabel(_document.Canvas)} / Kullanım: {useW:0.0} mm";
    }

    /// <summary>
    /// The factor is picked by index to match the zoom entries; an index of -1 clamps to 0, which
    /// is 1x. `LayoutTransform` is used so the enclosing scroll viewer sees the scaled size.
    /// </summary>
    private void ApplyZoom()
    {
        double[] factors = { 1.0, 1.5, 2.0, 3.0 };
        var idx = Math.Clamp(ZoomSelect.SelectedIndex, 0, factors.Length - 1);
        var f = factors[idx];
        CanvasView.LayoutTransform = new ScaleTransform(f, f);
    }

    private void TypeBadgesToggle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        CanvasView.ShowTypeBadgesAlways = !CanvasView.ShowTypeBadgesAlways;
        SyncTypeBadgesToggleChrome();
        e.Handled = true;
    }

    /// <summary>
    /// Background, icon and tooltip all come from the canvas flag, so this must run after every
    /// change to it.
    /// </summary>
    private void SyncTypeBadgesToggleChrome()
    {
        var on = CanvasView.ShowTypeBadgesAlways;
        TypeBadgesToggleHost.Background = on
            ? new SolidColorBrush(System.Windows.Media.Color.FromRgb(239, 246, 255))
            : Brushes.Transparent;
        TypeBadgesToggleIcon.Source = on
            ? HazirSablonEditorIcons.MaymunGozAcik
            : HazirSablonEditorIcons.MaymunGozKapali;
        TypeBadgesToggleHost.ToolTip = on
            ? "Alan etiketleri açık — tıklayınca gizle"
            : "Alan etiketlerini göster — tıklayınca aç";
    }

    /// <summary>
    /// Rebuilds the palette for the current type. Each chip's payload is an element type name,
    /// "qr", or "bound:" plus a field key; `LabelDesignElementFactory` turns that payload into an
    /// element.
    /// </summary>
    private void RebuildPalette()
    {
        PaletteHost.Children.Clear();
        // Scrolls back to the start, since the new set of chips may be narrower than the old
        // offset.
        PaletteScroller.ScrollToHorizontalOffset(0);

        AddPaletteChip("Metin", LabelDesignElementType.Text.ToString());

        // The sender/receiver chip appears only for "kargo" labels.
        if (string.Equals(_etiketTuru, "kargo", StringComparison.OrdinalIgnoreCase))
            AddPaletteChip("Gönderici / Alıcı", LabelDesignElementType.GondericiAlici.ToString());

        AddPaletteChip("Kutu", LabelDesignElementType.Rectangle.ToString());
        AddPaletteChip("Çizgi", LabelDesignElementType.Line.ToString());
        AddPaletteChip("Resim", LabelDesignElementType.Image.ToString());

        if (UsesQrPaletteChip(_etiketTuru))
            AddPaletteChip("Barkod / QR", "qr", HazirSablonEditorIcons.Qr);

        if (UsesPharmacyHeaderChip(_etiketTuru))
            AddPaletteChip("Eczane başlığı", LabelDesignElementType.PharmacyHeader.ToString());

        // Field chips for the type's bindable fields follow a divider; with no fields, neither the
        // divider nor any chips are added.
        var bindings = LabelDesignBindingAlanlari.ForEtiketTuru(_etiketTuru);
        if (bindings.Count > 0)
        {
            PaletteHost.Children.Add(CreatePaletteDivider());
            foreach (var field in bindings)
                AddPaletteChip(field.Label, $"bound:{field.Key}");
        }

        // ScrollViewer'ın viewport + extent değerlerini layout olduktan sonra yeniden oku.
        Dispatcher.BeginInvoke(
            System.Windows.Threading.DispatcherPriority.Loaded,
            new Action(UpdatePaletteNavButtons));
    }

    /// <summary>
    /// Exact, case-sensitive matches, unlike the case-insensitive check for "kargo".
    /// </summary>
    private static bool UsesQrPaletteChip(string? etiketTuru) =>
        etiketTuru == "raf" ||
        etiketTuru == "yerli-urun" ||
        etiketTuru == "serbest";

    private static bool UsesPharmacyHeaderChip(string? etiketTuru) =>
        etiketTuru == "tarif" ||
        etiketTuru == "uvh" ||
        etiketTuru == "emanet" ||
        etiketTuru == "sonra-teslim" ||
        etiketTuru == "fiyat" ||
        etiketTuru == "majistral";

    /// <summary>
    /// Steps by 55% of the visible width, but at least 120 px; a 400 px viewport steps 220, a 150
    /// px one steps 120. The target is clamped to the scrollable range.
    /// </summary>
    private void ScrollPalette(int direction)
    {
        var step = Math.Max(120, PaletteScroller.ViewportWidth * 0.55);
        var target = PaletteScroller.HorizontalOffset + (step * direction);
        target = Math.Clamp(target, 0, PaletteScroller.ScrollableWidth);
        PaletteScroller.ScrollToHorizontalOffset(target);
        UpdatePaletteNavButtons();
    }

    private void UpdatePaletteNavButtons()
    {
        // The 1 px tolerance keeps fractional offsets from leaving an arrow enabled at either end.
        var canScrollLeft = PaletteScroller.HorizontalOffset > 1;
        var canScrollRight = PaletteScroller.HorizontalOffset < PaletteScroller.ScrollableWidth - 1;
        ApplyPaletteNavButton(PalettePrevBtn, canScrollLeft);
        ApplyPaletteNavButton(PaletteNextBtn, canScrollRight);
    }

    /// <summary>
    /// A disabled Border stops taking mouse input, so an arrow at the end of the strip ignores
    /// clicks; it is also dimmed to 0.35 opacity.
    /// </summary>
    private static void ApplyPaletteNavButton(Border btn, bool enabled)
    {
        btn.IsEnabled = enabled;
        btn.Opacity = enabled ? 1.0 : 0.35;
        btn.Cursor = enabled ? System.Windows.Input.Cursors.Hand : System.Windows.Input.Cursors.Arrow;
        btn.Background = new SolidColorBrush(
            enabled
                ? System.Windows.Media.Color.FromRgb(248, 250, 252)
                : System.Windows.Media.Color.FromRgb(241, 245, 249));
    }

    /// <summary>Gruplar arasındaki dikey çizgi.</summary>
    private static Border CreatePaletteDivider() => new()
    {
        Width = 1,
        Height = 16,
        Margin = new Thickness(4, 0, 4, 0),
        Background = new SolidColorBrush(
            System.Windows.Media.Color.FromRgb(195, 197, 217)),
        VerticalAlignment = VerticalAlignment.Center
    };

    /// <summary>
    /// Without an explicit icon, the icon is looked up from the payload.
    /// </summary>
    private void AddPaletteChip(string label, string payload, Uri? icon = null) =>
        PaletteHost.Children.Add(CreatePaletteChip(label, payload, icon ?? HazirSablonEditorIcons.ForPalettePayload(payload)));

    /// <summary>
    /// The payload is kept in `Tag`; the mouse handlers read it back from there to add or drag the
    /// item.
    /// </summary>
    private Border CreatePaletteChip(string label, string payload, Uri? icon = null)
    {
        var row = new StackPanel
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center
        };

        if (icon != null)
        {
            row.Children.Add(new SharpVectors.Converters.SvgViewbox
            {
                Width = 12,
                Height = 12,
                Stretch = System.Windows.Media.Stretch.Uniform,
                Source = icon,
                Margin = new Thickness(0, 0, 6, 0),
                VerticalAlignment = VerticalAlignment.Center
            });
        }

        row.Children.Add(new TextBlock
        {
            Text = label,
            FontFamily = new FontFamily("Inter"),
            FontSize = 12,
            FontWeight = FontWeights.Medium,
            Foreground = new SolidColorBrush(
                System.Windows.Media.Color.FromRgb(51, 65, 85)),
            VerticalAlignment = VerticalAlignment.Center
        });

        var chip = new Border
        {
            Margin = new Thickness(0, 0, 4, 0),
            Padding = new Thickness(12, 6, 12, 6),
            CornerRadius = new CornerRadius(8),
            Cursor = System.Windows.Input.Cursors.Hand,
            VerticalAlignment = VerticalAlignment.Center,
            Background = Brushes.Transparent,
            Tag = payload,
            Child = row
        };

        // Down, move and up together tell a click, which adds the item, from a drag, which drops
        // it onto the canvas.
        chip.MouseLeftButtonDown += PaletteChip_MouseLeftButtonDown;
        chip.MouseMove += PaletteChip_MouseMove;
        chip.MouseLeftButtonUp += PaletteChip_ClickAdd;
        chip.MouseEnter += (_, _) =>
            chip.Background = new SolidColorBrush(
                System.Windows.Media.Color.FromRgb(241, 245, 249));
        chip.MouseLeave += (_, _) =>
            chip.Background = Brushes.Transparent;

        BrivetixAdvancedToolTip.AttachPaletteChip(chip, label, payload, icon);

        return chip;
    }

    /// <summary>
    /// Capturing the mouse keeps move and up events coming to this chip even after the pointer
    /// leaves it.
    /// </summary>
    private void PaletteChip_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not Border border || border.Tag is not string payload)
            return;

        _paletteDragStart = e.GetPosition(border);
        _paletteDragging = false;
        _palettePayload = payload;
        border.CaptureMouse();
    }

    private void PaletteChip_MouseMove(object sender, MouseEventArgs e)
    {
        // Acts only during a press that began on this chip and is still held with a payload set.
        if (sender is not Border border || !border.IsMouseCaptured || _palettePayload == null || e.LeftButton != MouseButtonState.Pressed)
            return;

        var pos = e.GetPosition(border);
        if (!_paletteDragging)
        {
            // The pointer must move more than 4 px on either axis before a drag starts; smaller
            // jitter still counts as a click.
            if (Math.Abs(pos.X - _paletteDragStart.X) <= 4 && Math.Abs(pos.Y - _paletteDragStart.Y) <= 4)
                return;
            _paletteDragging = true;
            // The canvas recognizes drops by this data-format name, with the payload string as the
            // data.
            var data = new DataObject("BRIVETIX.LabelDesign.PaletteItem", _palettePayload);
            // `DoDragDrop` returns only when the drag ends; the drag state is then cleared so the
            // next press starts fresh.
            DragDrop.DoDragDrop(border, data, DragDropEffects.Copy);
            border.ReleaseMouseCapture();
            _palettePayload = null;
            _paletteDragging = false;
        }
    }

    /// <summary>
    /// A release that was not part of a drag adds the item at the default position.
    /// </summary>
    private void PaletteChip_ClickAdd(object sender, MouseButtonEventArgs e)
    {
        if (sender is not Border border)
            return;

        if (border.IsMouseCaptured)
            border.ReleaseMouseCapture();

        if (_paletteDragging || border.Tag is not string payload)
        {
            _palettePayload = null;
            return;
        }

        AddFromPayload(payload);
        _palettePayload = null;
    }

    /// <summary>
    /// Adds the new element on top of the stack, selects it and binds it to the grid. A QR payload,
    /// or an image element with no source, opens the image editor right away.
    /// </summary>
    private void AddFromPayload(string payload, double? x = null, double? y = null)
    {
        // The new element goes above all others: ZIndex values 2 and 5 give 6, and an empty design
        // starts at 1.
        var maxZ = _document.Elements.Count == 0 ? 1 : _document.Elements.Max(el => el.ZIndex) + 1;
        var element = LabelDesignElementFactory.CreateFromPalettePayload(payload, maxZ, x, y);
        // Company-info text is filled from the binding context when the element is created,
        // keeping the factory text as the fallback.
        if (element.Type == LabelDesignElementType.FirmaBilgi)
            element.Text = LabelDesignBindingResolver.Resolve(element.BindingKey, _bindingContext, element.Text);

        _document.Elements.Add(element);
        CanvasView.Select(element);
        PropertyGrid.BindElement(element);

        // Only image-like elements go on to the editor step.
        if (!LabelDesignQrResimEditor.IsImageElement(element))
            return;

        var choseQrFromPalette = string.Equals(payload, "qr", StringComparison.OrdinalIgnoreCase);
        var emptyImagePlacement = element.Type == LabelDesignElementType.Image
                                  && string.IsNullOrWhiteSpace(element.ImageSource);
        if ((choseQrFromPalette || emptyImagePlacement)
            && LabelDesignQrResimEditor.TryEdit(this, element))
        {
            // Rebinds after a successful edit so the grid shows the values the editor set.
            PropertyGrid.BindElement(element);
        }
    }

    /// <summary>
    /// Called when a chip is dropped on the canvas; the point is already in canvas coordinates and
    /// becomes the element's position.
    /// </summary>
    internal void DropPaletteItem(string payload, Point canvasPoint)
    {
        AddFromPayload(payload, canvasPoint.X, canvasPoint.Y);
    }

    /// <summary>
    /// System cards come first in catalog order, then user cards newest first. Each card reads
    /// `_activeTemplateId` when it is built, so the list must be rebuilt after that id changes.
    /// </summary>
    private void RebuildTemplateList()
    {
        TemplateListHost.Children.Clear();
        foreach (var template in LabelDesignTemplateCatalog.ForEtiketTuru(_etiketTuru))
            TemplateListHost.Children.Add(CreateSystemTemplateCard(template));

        foreach (var template in _userTemplates.OrderByDescending(t => t.UpdatedAt))
            TemplateListHost.Children.Add(CreateUserTemplateCard(template));
    }

    private LabelDesignTemplateListCard CreateSystemTemplateCard(ILabelDesignSystemTemplate template)
    {
        // The subtitle and preview come from a freshly created copy of the template's document.
        var card = new LabelDesignTemplateListCard
        {
            Title = template.DisplayName,
            Meta = BuildSubtitle(template.CreateDocument()),
            IsSystem = true,
            IsActive = string.Equals(_activeTemplateId, template.TemplateId, StringComparison.Ordinal),
            Preview = template.CreatePreview(),
            Tag = template.TemplateId
        };
        card.CardClicked += (_, _) => ApplySystemTemplate(template);
        return card;
    }

    private LabelDesignTemplateListCard CreateUserTemplateCard(LabelDesignUserTemplate template)
    {
        // User cards draw the stored document live rather than showing the saved preview image.
        var preview = new LabelDesignDocumentPreview
        {
            Height = 100,
            Document = template.Document,
            PreviewWidth = 182,
            PreviewHeight = 100
        };

        var card = new LabelDesignTemplateListCard
        {
            Title = template.Name,
            Meta = BuildSubtitle(template.Document, template.UpdatedAt),
            IsSystem = false,
            IsActive = string.Equals(_activeTemplateId, template.Id, StringComparison.Ordinal),
            Preview = preview,
            Tag = template.Id
        };
        card.CardClicked += (_, _) => ApplyUserTemplate(template);
        return card;
    }

    /// <summary>
    /// Builds "type • size • date". A trailing " Etiketi" is cut from the type name, and cards with
    /// no update time (system cards) show today's date.
    /// </summary>
    private string BuildSubtitle(LabelDesignDocument document, DateTime? updatedAt = null)
    {
        var typeLabel = LabelDesignEtiketTurleri.DisplayName(_etiketTuru);
        if (typeLabel.EndsWith(" Etiketi", StringComparison.OrdinalIgnoreCase))
            typeLabel = typeLabel[..^" Etiketi".Length].Trim();
        var size = LabelDesignPaperSizes.FormatDocumentSize(document);
        var dateStr = (updatedAt ?? DateTime.Now).ToString("dd.MM.yyyy", TrCulture);
        return $"{typeLabel} • {size} • {dateStr}";
    }

    /// <summary>
    /// Loads a fresh copy of the system template as the design, marks it active, and saves the
    /// active id without waiting.
    /// </summary>
    private void ApplySystemTemplate(ILabelDesignSystemTemplate template)
    {
        _activeTemplateId = template.TemplateId;
        _document = LabelDesignJson.Clone(template.CreateDocument());
        _document.EtiketTuru = _etiketTuru;
        BindDocument();
        RebuildTemplateList();
        // Fire-and-forget is possible here because `PersistAktifSablonAsync` catches its own
        // exceptions and reports them as warnings.
        _ = PersistAktifSablonAsync();
    }

    /// <summary>ID'den katalog üzerinden çözer.</summary>
    private void ApplySystemTemplate(LabelDesignTemplateInfo template)
    {
        // Resolves the catalog entry by id; if none matches, the info's own document is loaded
        // under the same id.
        var info = LabelDesignTemplateCatalog.Find(_etiketTuru, template.Id);
        if (info != null)
            ApplySystemTemplate(info);
        else
        {
            _activeTemplateId = template.Id;
            _document = LabelDesignJson.Clone(template.Document);
            _document.EtiketTuru = _etiketTuru;
            BindDocument();
            RebuildTemplateList();
            _ = PersistAktifSablonAsync();
        }
    }

    /// <summary>
    /// Same flow as the system case, and the design also takes the template's name, so a later
    /// "Kaydet" updates this template in place.
    /// </summary>
    private void ApplyUserTemplate(LabelDesignUserTemplate template)
    {
        _activeTemplateId = template.Id;
        _document = LabelDesignJson.Clone(template.Document);
        _document.EtiketTuru = _etiketTuru;
        _document.Name = template.Name;
        BindDocument();
        RebuildTemplateList();
        _ = PersistAktifSablonAsync();
    }

    /// <summary>
    /// Starts an unsaved blank 60x40 design with no active template, so the first "Kaydet" creates
    /// a new user template from it.
    /// </summary>
    private void CreateTemplateButton_Click(object sender, RoutedEventArgs e)
    {
        var doc = LabelDesignJson.CreateEmpty(_etiketTuru);
        // The number counts both kinds of template: 2 user and 3 system templates give "Şablon 6".
        doc.Name = $"Şablon {_userTemplates.Count + LabelDesignTemplateCatalog.ForEtiketTuru(_etiketTuru).Count + 1}";
        doc.PaperSize = "60x40";
        LabelDesignPaperSizes.ApplyToCanvas(doc.Canvas, doc.PaperSize);
        doc.Canvas.Background = "#FEFF00";
        _activeTemplateId = null;
        _document = doc;
        BindDocument();
        RebuildTemplateList();
        PropertyGrid.BindElement(null);
    }

    /// <summary>
    /// A null scope means the dialog was cancelled. Otherwise the template list is written first,
    /// then the design, both to the chosen scope.
    /// </summary>
    private async void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        var kapsam = BrivetixAppConfirm.ChooseKapsam(this, "Kayıt kapsamı", "Şablon ve tasarımı nereye kaydetmek istiyorsunuz?");
        if (kapsam == null)
            return;

        _sablonKapsam = kapsam.Value;

        await SaveCurrentTemplateAsync();
        await SaveActiveDesignAsync(_sablonKapsam);
    }

    private async void SaveAsButton_Click(object sender, RoutedEventArgs e)
    {
        // Placeholder names fall back to "Yeni şablon". " (Kopya)" is added only once: "Raf A"
        // becomes "Raf A (Kopya)", while "Raf A (Kopya)" stays as it is.
        var baseName = string.IsNullOrWhiteSpace(_document.Name) || _document.Name == "Boş tuval" || _document.Name == "Yeni şablon"
            ? "Yeni şablon"
            : _document.Name.Trim();
        if (!baseName.EndsWith(" (Kopya)", StringComparison.OrdinalIgnoreCase))
            baseName += " (Kopya)";

        // A blank or cancelled name stops the save before any scope is asked for.
        var name = PromptTemplateName("Farklı Kaydet — şablon adı", baseName);
        if (string.IsNullOrWhiteSpace(name))
            return;

        var kapsam = BrivetixAppConfirm.ChooseKapsam(this, "Kayıt kapsamı", "Şablon ve tasarımı nereye kaydetmek istiyorsunuz?");
        if (kapsam == null)
            return;

        _sablonKapsam = kapsam.Value;

        await SaveAsNewTemplateAsync(name.Trim());
        await SaveActiveDesignAsync(_sablonKapsam);
    }

    /// <summary>
    /// Updates the active user template in place. If a system template is active, or no user
    /// template matches, a new user template is inserted at the top and becomes active, leaving the
    /// system template unchanged.
    /// </summary>
    private async Task SaveCurrentTemplateAsync()
    {
        var name = string.IsNullOrWhiteSpace(_document.Name) ? "Yeni şablon" : _document.Name.Trim();
        var preview = LabelDesignPreviewRenderer.RenderToPngBase64(_document, 140, 84);

        var isSystemActive = LabelDesignTemplateCatalog.ForEtiketTuru(_etiketTuru)
            .Any(t => string.Equals(t.TemplateId, _activeTemplateId, StringComparison.Ordinal));

        var existing = isSystemActive
            ? null
            : _userTemplates.FirstOrDefault(t => string.Equals(t.Id, _activeTemplateId, StringComparison.Ordinal));
        var previousActiveId = _activeTemplateId;
        LabelDesignUserTemplate? inserted = null;

        if (existing != null)
        {
            existing.Name = name;
            existing.PreviewImageBase64 = preview;
            existing.UpdatedAt = DateTime.Now;
            existing.Document = LabelDesignJson.Clone(_document);
            existing.Document.Name = name;
            // Stored user-template documents are always stamped with version 2.
            existing.Document.Version = 2;
            existing.EtiketTuru = _etiketTuru;
        }
        else
        {
            var entry = new LabelDesignUserTemplate
            {
                Name = name,
                Description = _document.Description ?? string.Empty,
                PreviewImageBase64 = preview,
                EtiketTuru = _etiketTuru,
                UpdatedAt = DateTime.Now,
                Document = LabelDesignJson.Clone(_document)
            };
            entry.Document.Name = name;
            entry.Document.Version = 2;
            _userTemplates.Insert(0, entry);
            _activeTemplateId = entry.Id;
            inserted = entry;
        }

        // If writing the list fails, `PersistUserTemplatesAsync` has already shown a warning; a
        // newly inserted entry is taken back out and the previous active id restored, and the
        // name update, list refresh and active-id save are then skipped.
        if (!await PersistUserTemplatesAsync())
        {
            if (inserted != null)
            {
                _userTemplates.Remove(inserted);
                _activeTemplateId = previousActiveId;
            }
            return;
        }
        _document.Name = name;
        RebuildTemplateList();
        await PersistAktifSablonAsync();

        AppNotificationService.ShowSuccess(this, "Şablon",
            isSystemActive ? $"Düzenleme kullanıcı şablonu olarak kaydedildi: {name}." : $"Şablon sunucuya kaydedildi ({KapsamDisplayName(_sablonKapsam)}).");
    }

    /// <summary>
    /// Always inserts a new entry, even when a user template is active, and makes it active. With
    /// no description, the description records the paper size.
    /// </summary>
    private async Task SaveAsNewTemplateAsync(string name)
    {
        var preview = LabelDesignPreviewRenderer.RenderToPngBase64(_document, 140, 84);
        var entry = new LabelDesignUserTemplate
        {
            Name = name,
            Description = string.IsNullOrWhiteSpace(_document.Description)
                ? $"Boyut: {LabelDesignPaperSizes.FormatDocumentSize(_document)}"
                : _document.Description,
            PreviewImageBase64 = preview,
            EtiketTuru = _etiketTuru,
            UpdatedAt = DateTime.Now,
            Document = LabelDesignJson.Clone(_document)
        };
        entry.Document.Name = name;
        entry.Document.Version = 2;
        var previousActiveId = _activeTemplateId;
        _userTemplates.Insert(0, entry);
        _activeTemplateId = entry.Id;

        // A failed write takes the new entry back out and restores the previous active id.
        if (!await PersistUserTemplatesAsync())
        {
            _userTemplates.Remove(entry);
            _activeTemplateId = previousActiveId;
            return;
        }
        _document.Name = name;
        RebuildTemplateList();
        await PersistAktifSablonAsync();

        AppNotificationService.ShowSuccess(this, "Şablon", $"Yeni şablon kaydedildi: {name} ({KapsamDisplayName(_sablonKapsam)}).");
    }

    /// <summary>
    /// Builds a small modal window in code. Enter and Escape map to the default and cancel buttons.
    /// It returns the trimmed text only when OK closed the dialog, and null otherwise.
    /// </summary>
    private string? PromptTemplateName(string title, string initial)
    {
        var owner = Window.GetWindow(this);
        var dialog = new Window
        {
            Title = title,
            Width = 440,
            Height = 190,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Owner = owner,
            ResizeMode = ResizeMode.NoResize,
            Background = System.Windows.Media.Brushes.White,
            ShowInTaskbar = false
        };

        var box = new TextBox
        {
            Text = initial,
            Margin = new Thickness(20, 28, 20, 0),
            Padding = new Thickness(10, 8, 10, 8),
            FontFamily = new System.Windows.Media.FontFamily("Inter"),
            FontSize = 14
        };

        var okButton = new Button
        {
            Content = "Kaydet",
            Width = 100,
            Height = 36,
            Margin = new Thickness(0, 0, 8, 0),
            IsDefault = true
        };

        var cancelButton = new Button
        {
            Content = "İptal",
            Width = 100,
            Height = 36,
            IsCancel = true
        };

        // Captured by the OK handler, so the text is read before the dialog closes.
        string? result = null;
        okButton.Click += (_, _) =>
        {
            result = box.Text?.Trim();
            dialog.DialogResult = true;
        };
        cancelButton.Click += (_, _) => dialog.DialogResult = false;

        var buttonsPanel = new StackPanel
        {
            Orientation = System.Windows.Controls.Orientation.Horizontal,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
            Margin = new Thickness(20, 16, 20, 16)
        };
        buttonsPanel.Children.Add(okButton);
        buttonsPanel.Children.Add(cancelButton);

        var root = new DockPanel();
        DockPanel.SetDock(buttonsPanel, System.Windows.Controls.Dock.Bottom);
        root.Children.Add(buttonsPanel);
        // Added after the docked buttons, so the text box fills the remaining space as the
        // DockPanel's last child.
        root.Children.Add(box);

        dialog.Content = root;

        box.SelectAll();
        box.Focus();

        var dialogResult = dialog.ShowDialog();
        return dialogResult == true ? result : null;
    }

    /// <summary>
    /// Only user templates can be deleted; a system template or no active template shows a warning
    /// instead.
    /// </summary>
    private async void DeleteTemplateButton_Click(object sender, RoutedEventArgs e)
    {
        var isSystem = LabelDesignTemplateCatalog.ForEtiketTuru(_etiketTuru)
            .Any(t => string.Equals(t.TemplateId, _activeTemplateId, StringComparison.Ordinal));
        if (isSystem || string.IsNullOrWhiteSpace(_activeTemplateId))
        {
            AppNotificationService.ShowWarning(this, "Şablon", "Sistem şablonları silinemez. Kullanıcı şablonu seçin.");
            return;
        }

        var active = _userTemplates.FirstOrDefault(t => string.Equals(t.Id, _activeTemplateId, StringComparison.Ordinal));
        // An active id that is in neither list falls out quietly.
        if (active == null)
            return;

        await DeleteUserTemplateAsync(active);
    }

    /// <summary>
    /// Prints one copy of a clone of the current design, with the binding context and the label
    /// type as the key.
    /// </summary>
    private async void PrintButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var orchestrator = new LabelPrintOrchestrator();
            var items = new[]
            {
                new LabelPrintRequestItem
                {
                    Document = LabelDesignJson.Clone(_document),
                    Context = _bindingContext,
                    Copies = 1,
                    Key = _etiketTuru
                }
            };
            await orchestrator.PrintAsync(items, this);
        }
        catch (InvalidOperationException)
        {
            // Kullanıcı iptal etti veya yazıcı seçilmedi.
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(this, "Yazdır", ex.Message, AppErrorDetail.FromException(ex, "EtiketSablon.Yazdir"));
        }
    }

    /// <summary>
    /// After confirmation the template is removed from memory first. If it was the active one, the
    /// first system template is loaded, or a blank design when the catalog has none, and only then
    /// is the shortened list written.
    /// </summary>
    private async Task DeleteUserTemplateAsync(LabelDesignUserTemplate template)
    {
        var confirm = BrivetixAppConfirm.Delete(this, "Şablon sil", $"\"{template.Name}\" şablonunu silmek istiyor musunuz?");
        if (!confirm)
            return;

        _userTemplates.RemoveAll(t => string.Equals(t.Id, template.Id, StringComparison.Ordinal));
        if (string.Equals(_activeTemplateId, template.Id, StringComparison.Ordinal))
        {
            _activeTemplateId = null;
            var fallback = LabelDesignTemplateCatalog.ForEtiketTuru(_etiketTuru).FirstOrDefault();
            if (fallback != null)
                ApplySystemTemplate(fallback);
            else
                CreateTemplateButton_Click(this, new RoutedEventArgs());
        }

        if (!await PersistUserTemplatesAsync())
            return;
        RebuildTemplateList();
        AppNotificationService.ShowSuccess(this, "Şablon", "Şablon silindi.");
    }

    /// <summary>
    /// Writes the whole list to `_sablonKapsam`; success raises `UserTemplatesChanged`, failure
    /// shows a warning and returns false.
    /// </summary>
    private async Task<bool> PersistUserTemplatesAsync()
    {
        var json = LabelDesignUserTemplateJson.SerializeList(_userTemplates);
        var requestedKapsam = _sablonKapsam;
        var (ok, final) = await AppContext.Current.Ayarlar.SaveEtiketSablonlarAsync(_etiketTuru, json, requestedKapsam);
        if (ok)
        {
            // After a company save, the stored company value is read back; if it doesn't match
            // what was sent, `_sablonKapsam` switches to client scope for later saves.
            if (requestedKapsam == UygulamaAyarKapsam.Firma)
            {
                var firmaStored = AppContext.Current.Ayarlar.GetValue(UygulamaAyarKapsam.Firma, EtiketTasarimAyarKeys.SablonlarForKapsam(UygulamaAyarKapsam.Firma, _etiketTuru));
                if (!string.Equals(firmaStored, json, StringComparison.Ordinal))
                    _sablonKapsam = UygulamaAyarKapsam.Istemci;
            }

            UserTemplatesChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        AppNotificationService.ShowWarning(
            this,
            "Şablon",
            "Kullanıcı şablonları sunucuya kaydedilemedi.",
            AppErrorDetail.Create("EtiketSablon.Save", "Kayit basarisiz", final ?? string.Empty));
        return false;
    }

    /// <summary>
    /// Saves a clone of the design under the given scope, then records the active template id. The
    /// whole panel is disabled during the save and re-enabled in `finally`, even on failure.
    /// </summary>
    private async Task SaveActiveDesignAsync(UygulamaAyarKapsam kapsam)
    {
        // A second request while a save is running is dropped without notice.
        if (_saving)
            return;

        _saving = true;
        IsEnabled = false;

        try
        {
            var doc = LabelDesignJson.Clone(_document);
            doc.EtiketTuru = _etiketTuru;
            var json = LabelDesignJson.Serialize(doc);
            var (ok, final) = await AppContext.Current.Ayarlar.SaveEtiketTasarimAsync(_etiketTuru, json, kapsam);
            if (!ok)
            {
                AppNotificationService.ShowWarning(
                    this,
                    "Etiket tasarımı",
                    kapsam == UygulamaAyarKapsam.Firma ? "Firma tasarımı kaydedilemedi." : "İstemci tasarımı kaydedilemedi.",
                    AppErrorDetail.Create("EtiketTasarim.Save", "Kayit basarisiz", final ?? string.Empty));
                return;
            }

            await PersistAktifSablonAsync();
            DesignSaved?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(this, "Etiket tasarımı", "Kayıt sırasında hata oluştu.",
                AppErrorDetail.FromException(ex, "EtiketTasarim.Save"));
        }
        finally
        {
            _saving = false;
            IsEnabled = true;
        }
    }

    /// <summary>Aktif şablon kimliğini istemci kapsamında kaydeder (firma varsayılanı ezmez).</summary>
    private async Task PersistAktifSablonAsync()
    {
        // Every failure ends as a warning and never escapes, so callers that don't await it lose
        // no exceptions.
        try
        {
            var (ok, final) = await AppContext.Current.Ayarlar.SaveAktifSablonIdAsync(_etiketTuru, _activeTemplateId);
            if (!ok)
            {
                AppNotificationService.ShowWarning(
                    this,
                    "Şablon",
                    "Aktif şablon istemci ayarı sunucuya kaydedilemedi.",
                    AppErrorDetail.Create("Etiket.AktifSablon", "Istemci kayit basarisiz", final ?? string.Empty));
            }
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowWarning(
                this,
                "Şablon",
                "Aktif şablon istemci ayarı sunucuya kaydedilemedi.",
                AppErrorDetail.FromException(ex, "Etiket.AktifSablon"));
        }
    }
}
