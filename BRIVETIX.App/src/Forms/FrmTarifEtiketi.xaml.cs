/*
 * Drives the prescription label screen. It keeps a list of drug label models loaded from a local
 * or server prescription, rebuilds the editor panel's page from that list, and lays the panel and
 * clinical aside out according to the menu and layout toggles. Templates work in two modes. In
 * normal mode, separate tarif, uvh, fiyat and optional serbest templates are resolved from stored
 * settings and applied together; in serbest mode a single list drives the free labels. Language
 * changes fetch translated usage text for each barcode and rebuild the labels, and a flag plus a
 * pending index keep overlapping changes in order. Printing pairs each captured editor item with a
 * template document and a binding context, then hands the list to a print orchestrator.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Components.LabelDesign.Templates;
using BRIVETIX.App.Components.Navigation;
using BRIVETIX.App.Components.Panels;
using BRIVETIX.App.Components.Widgets;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Services;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.UygulamaAyar;
using BRIVETIX.App.Models.LabelDesign;
using LabelDesignDocument = BRIVETIX.App.Models.LabelDesign.LabelDesignDocument;

namespace BRIVETIX.App.Forms;

public partial class FrmTarifEtiketi : UserControl, IContextSideMenuCollapseAware
{
    /// <summary>
    /// Set by the host through ApplyContextSideMenuExpandedState. It is read only when the editor
    /// has no labels, where it decides the left margin of the toolbar and content.
    /// </summary>
    private bool _isContextMenuExpanded = true;
    /// <summary>
    /// Last expanded state of the clinical aside. ApplyWorkspaceMode uses it to restore the column
    /// width after serbest mode has collapsed the column to zero.
    /// </summary>
    private bool _isClinicalAsideExpanded = true;
    /// <summary>
    /// True while ApplyLanguageContentAsync is fetching and rebuilding. The LabelsChanged and
    /// TarifOzellestirmeChanged handlers return early while it is set, and a language change that
    /// arrives meanwhile is parked in _pendingLanguageIndex.
    /// </summary>
    private bool _isLanguageLoading;
    /// <summary>
    /// Latest language index requested during a load. Only the most recent request survives, and
    /// the finally block of ApplyLanguageContentAsync applies it unless it equals the index just
    /// loaded.
    /// </summary>
    private int? _pendingLanguageIndex;
    /// <summary>
    /// The list ReloadLabelsFromSource rebuilds the page from. It is always replaced as a whole and
    /// never changed in place, and it starts empty rather than null so Count and LINQ calls need no
    /// null check.
    /// </summary>
    private IReadOnlyList<TarifEtiketiLabelModel> _sourceDrugLabels = Array.Empty<TarifEtiketiLabelModel>();
    /// <summary>
    /// Set when the layout toggle goes from side-by-side to stacked. It is passed to
    /// RefreshLabelListLayout on every layout pass while labels exist.
    /// </summary>
    private bool _preferStackedLabels;
    /// <summary>
    /// Card width captured when stacking starts from two or more columns, so the stacked cards keep
    /// that width. It is null when there were fewer columns or when stacking is off.
    /// </summary>
    private double? _stackedCardWidthLock;
    /// <summary>
    /// Server prescription number of the loaded prescription, or null when the record has none or a
    /// non-positive one.
    /// </summary>
    private int? _aktifReceteNo;
    /// <summary>
    /// Local number of the prescription last loaded from the local store.
    /// EnsureAktifVeyaSonReceteAsync compares against it to skip a reload.
    /// </summary>
    private int? _aktifLocalReceteNo;
    /// <summary>
    /// Trimmed e-prescription number, or null when blank. It is handed to the emanet dialog.
    /// </summary>
    private string? _aktifEReceteNumara;
    /// <summary>
    /// Reentrancy guard: a second EnsureAktifVeyaSonReceteAsync call made while one is still
    /// loading returns at once.
    /// </summary>
    private bool _isEnsuringRecete;
    /// <summary>
    /// Only ShowSerbestEtiket and HideSerbestEtiket change this flag. While it is set, only free
    /// labels are shown, the clinical aside is hidden and templates come from one list.
    /// </summary>
    private bool _isSerbestMode;
    /// <summary>
    /// Design used by the single-list path, and the second fallback for tarif printing. In normal
    /// mode every triple resolution overwrites it with _activeTarifDesign.
    /// </summary>
    private LabelDesignDocument? _activeLabelDesign;
    /// <summary>
    /// Id of _activeLabelDesign. In normal mode it is overwritten with _activeTarifId.
    /// </summary>
    private string? _activeTemplateId;

    // Üçlü şablon seçimi (tarif/uvh/fiyat ayrı slot)
    private string? _activeTarifId;
    private string? _activeUvhId;
    private string? _activeFiyatId;
    /// <summary>
    /// The serbest slot is kept only while the editor has a free label; otherwise it is cleared
    /// together with its design.
    /// </summary>
    private string? _activeSerbestId;
    /// <summary>
    /// Documents created from the four ids by ResolveTripleDocumentsFromIds. A null design makes
    /// printing fall back to the catalog default for the paper size.
    /// </summary>
    private LabelDesignDocument? _activeTarifDesign;
    private LabelDesignDocument? _activeUvhDesign;
    private LabelDesignDocument? _activeFiyatDesign;
    private LabelDesignDocument? _activeSerbestDesign;
    /// <summary>
    /// One orchestrator for the life of the screen. Its IsBusy is checked together with _isPrinting
    /// before a new print starts.
    /// </summary>
    private readonly LabelPrintOrchestrator _printOrchestrator = new();
    /// <summary>
    /// Stays set for the whole print handler, including the awaited settings load and account
    /// fetch. A second click during those awaits is therefore refused even before the orchestrator
    /// is busy.
    /// </summary>
    private bool _isPrinting;

    /// <summary>
    /// Null when nothing is loaded or the local record carries no positive server number.
    /// </summary>
    public int? AktifReceteNo => _aktifReceteNo;

    public FrmTarifEtiketi()
    {
        InitializeComponent();
        // _isSerbestMode is still false here, so the aside column gets its full expanded width.
        SyncClinicalAsideWidth(isExpanded: true);

        // The editor asks for a layout pass whenever its label list changes shape.
        EditorPanel.LayoutRefreshRequested += (_, _) => ApplyContentLayout();
        // Label edits in normal mode rebind the grouped dropdown, because the serbest list depends
        // on HasFreeLabel. They also save whether a free card exists; that save is not awaited and
        // swallows its own errors. Both steps are skipped during a language reload.
        EditorPanel.LabelsChanged += (_, _) =>
        {
            if (!_isSerbestMode && !_isLanguageLoading)
            {
                RefreshGroupedTemplateDropdown();
                _ = PersistTarifSerbestKartAsync(EditorPanel.HasFreeLabel);
            }
        };
        // Customization changes refetch usage text for the current language. They are ignored
        // while a fetch is already running.
        EditorPanel.TarifOzellestirmeChanged += async (_, _) =>
        {
            if (_isLanguageLoading)
                return;

            await ApplyLanguageContentAsync(EditorPanel.SelectedLanguageIndex);
        };
        TopToolbar.RecetelerClick += TopToolbar_RecetelerClick;
        TopToolbar.EmanetVerClick += TopToolbar_EmanetVerClick;
        TopToolbar.SerbestEtiketClick += TopToolbar_SerbestEtiketClick;
        TopToolbar.TemplateSelected += TopToolbar_TemplateSelected;
        TopToolbar.TripleTemplateSelectionChanged += TopToolbar_TripleTemplateSelectionChanged;
        TopToolbar.LabelLayoutToggleClick += TopToolbar_LabelLayoutToggleClick;
        TopToolbar.FontSizeClick += TopToolbar_FontSizeClick;
        TopToolbar.HighlighterClick += TopToolbar_HighlighterClick;
        TopToolbar.TemizleClick += TopToolbar_TemizleClick;
        TopToolbar.YazdirClick += TopToolbar_YazdirClick;
        // Checkbox changes are forwarded to the host through the two public events below.
        EditorPanel.SonraTeslimCheckedChanged += EditorPanel_SonraTeslimCheckedChanged;
        EditorPanel.AddDrugClick += EditorPanel_AddDrugClick;
        EditorPanel.LanguageSelectionChanged += EditorPanel_LanguageSelectionChanged;
        ClinicalAside.ExpandedChanged += ClinicalAside_ExpandedChanged;
        // Templates are applied on Loaded rather than in the constructor, so FindParentEtiketler
        // can reach the host through the tree.
        Loaded += FrmTarifEtiketi_Loaded;
        // The initial layout assumes an expanded side menu until the host reports otherwise.
        ApplyContextSideMenuExpandedState(isExpanded: true);
    }

    /// <summary>
    /// Raised when a drug is checked for later delivery; the args carry the drug key.
    /// </summary>
    public event EventHandler<SonraTeslimCheckboxEventArgs>? SonraTeslimNavigationRequested;
    /// <summary>
    /// Raised with only the drug key when the later-delivery check is removed.
    /// </summary>
    public event EventHandler<string>? SonraTeslimUnchecked;

    /// <summary>Son Teslim modunda odaklı ilaç + kalemli etkinleştirilmemiş ilaçlar.</summary>
    public SonraTeslimTarifHandoffModel? BuildSonraTeslimHandoff(string focusedDrugKey)
    {
        return EditorPanel.BuildSonraTeslimHandoff(focusedDrugKey);
    }

    /// <summary>Son Teslim geri dönüşü — bekleyen ilaç satırlarına miktar uygula.</summary>
    public void ApplySonraTeslimQuantities(IReadOnlyDictionary<string, int> quantitiesByDrugKey)
    {
        EditorPanel.ApplySonraTeslimQuantities(quantitiesByDrugKey);
    }

    /// <summary>
    /// Splits one checkbox event into two host events according to IsChecked.
    /// </summary>
    private void EditorPanel_SonraTeslimCheckedChanged(object? sender, SonraTeslimCheckboxEventArgs e)
    {
        if (e.IsChecked)
            SonraTeslimNavigationRequested?.Invoke(this, e);
        else
            SonraTeslimUnchecked?.Invoke(this, e.DrugKey);
    }

    /// <summary>
    /// async void handler. A failed settings load is ignored, and template resolution runs anyway
    /// with whatever the settings object returns.
    /// </summary>
    private async void FrmTarifEtiketi_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            if (!AppContext.Current.Ayarlar.IsLoaded)
                await AppContext.Current.Ayarlar.LoadAsync();
        }
        catch
        {
        }

        // The label type comes from the host's menu key, falling back to tarif or serbest.
        await ApplyActiveTemplateForCurrentModeAsync(ResolveEtiketTuruForDesign());
    }

    private void TopToolbar_RecetelerClick(object sender, RoutedEventArgs e)
    {
        // A prescription without a positive local number is ignored. The load is not awaited, and
        // it reports no errors of its own.
        var selected = FrmGecmisRecetelerDialog.Show(Window.GetWindow(this));
        if (selected is null || selected.LocalReceteNo <= 0)
            return;

        _ = LoadFromLocalReceteAsync(selected.LocalReceteNo);
    }

    private void TopToolbar_EmanetVerClick(object sender, RoutedEventArgs e)
    {
        // The emanet dialog gets the editor's current drugs. The pharmacy header comes from the
        // first source label and is null when none is loaded.
        var drugs = EditorPanel.GetEmanetDrugs();
        var pharmacyHeader = _sourceDrugLabels.FirstOrDefault()?.PharmacyHeader;
        FrmEmanetVerDialog.Show(Window.GetWindow(this), drugs, _aktifReceteNo, _aktifEReceteNumara, pharmacyHeader);
    }

    private async void TopToolbar_YazdirClick(object sender, RoutedEventArgs e)
    {
        // Two guards: _isPrinting covers the awaits before the orchestrator starts, and IsBusy
        // covers a print the orchestrator is still running.
        if (_isPrinting || _printOrchestrator.IsBusy)
        {
            AppNotificationService.ShowWarning(this, "Yazdır", "Yazdırma zaten devam ediyor.");
            return;
        }

        try
        {
            _isPrinting = true;
            // Copies the editor's current drug labels into the source list before the print items
            // are captured.
            SyncSourceFromEditor();

            var ayarlar = AppContext.Current.Ayarlar;
            if (!ayarlar.IsLoaded)
                await ayarlar.LoadAsync();

            try
            {
                // Printer settings must be applied before any layout is built. A failure aborts
                // the print with a warning that carries the exception detail, and the finally
                // block still clears the flag.
                await LanPrintRuntime.Current.ApplyFromAyarlarAsync(ayarlar);
            }
            catch (Exception ex)
            {
                AppNotificationService.ShowWarning(
                    this,
                    "Yazdır",
                    "Yazıcı ayarları uygulanamadı: " + ex.Message,
                    AppErrorDetail.FromException(ex, "Yazdir.LanApply"));
                return;
            }

            // A missing slot design triggers a full re-resolution from settings, which also
            // rebinds the toolbar dropdown.
            if (_activeTarifDesign is null || _activeFiyatDesign is null || _activeUvhDesign is null)
                EnsureTripleTemplatesLoaded();

            // The capture list holds three kinds of item: drug captures with a Label, price
            // captures of which only the first with a PriceDetail is used, and free captures that
            // carry a document.
            var captures = EditorPanel.CapturePrintItems();
            var drugCaptures = captures.Where(c => c.Label is not null).ToList();
            var priceCapture = captures.FirstOrDefault(c => c.PriceDetail is not null);
            var freeCaptures = captures.Where(c => c.FreeLabelDocument is not null).ToList();

            // The print stops only when all three kinds are empty. For example, one free label
            // with no drugs still prints.
            if (drugCaptures.Count == 0
                && (priceCapture?.PriceDetail is null)
                && freeCaptures.Count == 0)
            {
                AppNotificationService.ShowWarning(this, "Yazdır", "Yazdırılacak etiket yok.");
                return;
            }

            // Account data feeds every binding context. Any failure leaves it null and printing
            // goes on.
            ClientHesapResponse? hesap = null;
            try
            {
                var hesapSonuc = await AppContext.Current.Api.GetClientHesapAsync(AppContext.Current.IstemciAnahtar);
                if (hesapSonuc.Success)
                    hesap = hesapSonuc.Data;
            }
            catch
            {
            }
            // Pharmacy name and phone default to shown. A non-blank setting switches each to
            // whether it equals "true" in any case, so a value of "yes" hides it.
            var showAd = true;
            var showTel = true;
            string? telOverride = null;
            var eczaneAdiAyar = ayarlar.GetValue(UygulamaAyarKapsam.Firma, "Etiket.EczaneAdiGoster");
            var eczaneTelAyar = ayarlar.GetValue(UygulamaAyarKapsam.Firma, "Etiket.EczaneTelefonGoster");
            if (!string.IsNullOrWhiteSpace(eczaneAdiAyar))
                showAd = string.Equals(eczaneAdiAyar, "true", StringComparison.OrdinalIgnoreCase);
            if (!string.IsNullOrWhiteSpace(eczaneTelAyar))
                showTel = string.Equals(eczaneTelAyar, "true", StringComparison.OrdinalIgnoreCase);
            // Read as stored; null or blank is passed through to the binding context unchanged.
            telOverride = ayarlar.GetValue(UygulamaAyarKapsam.Firma, "Etiket.EtiketteTelefon");

            // Price labels print unless the client setting is present and not "true". A missing or
            // blank value counts as enabled.
            var fiyatEtiketYazdir = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.FiyatEtiketYazdir");
            var fiyatEtiketYazdirAcik = string.IsNullOrWhiteSpace(fiyatEtiketYazdir)
                                        || string.Equals(fiyatEtiketYazdir, "true", StringComparison.OrdinalIgnoreCase);
            // The paper size key picks the catalog defaults, with "50x30" used when the setting is
            // unset.
            var paperSizeKey = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.EtiketBoyutu") ?? "50x30";

            var layoutItems = new List<LabelPrintRequestItem>();

            // The price label is added first, with exactly one copy.
            if (fiyatEtiketYazdirAcik && priceCapture?.PriceDetail is not null)
            {
                // Falls back to the catalog default for this paper size. When that is null too, no
                // price item is added.
                var fiyatDoc = _activeFiyatDesign
                               ?? LabelDesignTemplateCatalog.ResolveDefault("fiyat", paperSizeKey)?.CreateDocument();
                if (fiyatDoc is not null)
                {
                    layoutItems.Add(new LabelPrintRequestItem
                    {
                        Document = PreparePrintDocument(fiyatDoc, paperSizeKey),
                        Context = BuildPrintBindingContext(price: priceCapture.PriceDetail),
                        Copies = 1,
                        Key = "fiyat",
                    });
                }
            }

            foreach (var capture in drugCaptures)
            {
                // Redundant with the filter above, but it keeps the null state explicit for the
                // compiler.
                var tarif = capture.Label;
                if (tarif is null)
                    continue;

                // Copies are clamped to 1 through 99, so 0 becomes 1 and 150 becomes 99. The same
                // count applies to both the tarif and uvh labels of the drug.
                var copies = Math.Clamp(capture.Copies, 1, 99);
                if (capture.PrintTarif)
                {
                    // The tarif slot falls back to the single-list design and then to the catalog
                    // default. A drug with none of these gets no tarif item.
                    var tarifDoc = _activeTarifDesign ?? _activeLabelDesign
                                                     ?? LabelDesignTemplateCatalog.ResolveDefault("tarif", paperSizeKey)?.CreateDocument();
                    if (tarifDoc is not null)
                        layoutItems.Add(new LabelPrintRequestItem
                        {
                            Document = PreparePrintDocument(tarifDoc, paperSizeKey),
                            Context = BuildPrintBindingContext(tarif: tarif),
                            Copies = copies,
                            Key = "tarif",
                        });
                }

                // The UVH label reuses the drug model of the tarif label. Per drug, tarif comes
                // before uvh, so a drug's labels stay together.
                if (capture.PrintUvh)
                {
                    var uvhDoc = _activeUvhDesign
                                 ?? LabelDesignTemplateCatalog.ResolveDefault("uvh", paperSizeKey)?.CreateDocument();
                    if (uvhDoc is not null)
                        layoutItems.Add(new LabelPrintRequestItem
                        {
                            Document = PreparePrintDocument(uvhDoc, paperSizeKey),
                            Context = BuildPrintBindingContext(tarif: tarif),
                            Copies = copies,
                            Key = "uvh",
                        });
                }
            }

            foreach (var freeCapture in freeCaptures)
            {
                // A free label's own document wins over the active serbest template, which wins
                // over the catalog default. A free label with none of these is skipped.
                var freeDoc = freeCapture.FreeLabelDocument
                              ?? _activeSerbestDesign
                              ?? LabelDesignTemplateCatalog.ResolveDefault("serbest", paperSizeKey)?.CreateDocument();
                if (freeDoc is null)
                    continue;

                // Free labels get a context with no drug and no price, only the account and the
                // pharmacy display flags.
                layoutItems.Add(new LabelPrintRequestItem
                {
                    Document = PreparePrintDocument(freeDoc, paperSizeKey),
                    Context = BuildPrintBindingContext(),
                    Copies = Math.Clamp(freeCapture.Copies, 1, 99),
                    Key = "serbest",
                });
            }

            // Items were captured but no document could be found for any of them.
            if (layoutItems.Count == 0)
            {
                AppNotificationService.ShowWarning(this, "Yazdır", "Aktif etiket şablonu bulunamadı.");
                return;
            }

            // ConfigureAwait(true) keeps the continuation, and the finally that clears
            // _isPrinting, on the UI thread.
            await _printOrchestrator.PrintAsync(layoutItems, this).ConfigureAwait(true);

            // Local function that captures the shared account and display flags, so every item
            // uses the same single lookup and settings read.
            LabelDesignBindingContext BuildPrintBindingContext(
                TarifEtiketiLabelModel? tarif = null,
                TarifEtiketiPriceDetailModel? price = null)
                => new()
                {
                    Tarif = tarif,
                    Price = price,
                    Hesap = hesap,
                    ShowEczaneAdi = showAd,
                    ShowEczaneTelefon = showTel,
                    EtiketteTelefonOverride = telOverride,
                };
        }
        catch (InvalidOperationException ioe)
        {
            // The orchestrator has already warned of a missing printer; a refused settings load
            // is reported here.
            if (!AppContext.Current.Ayarlar.IsLoaded)
            {
                AppNotificationService.ShowError(
                    this,
                    "Yazdır",
                    ioe.Message,
                    AppErrorDetail.FromException(ioe, "FrmTarifEtiketi.Yazdir"));
            }
        }
        catch (Exception outer)
        {
            // Reached for any exception except InvalidOperationException, which is handled
            // above.
            AppNotificationService.ShowError(
                this,
                "Yazdır",
                outer.Message,
                AppErrorDetail.FromException(outer, "FrmTarifEtiketi.Yazdir"));
        }
        finally
        {
            // Runs on every early return too, so the next click can print.
            _isPrinting = false;
        }
    }

    /// <summary>
    /// In serbest mode the dropdown refresh only binds the single list. The following call is what
    /// fills the tarif, uvh and fiyat designs in that case.
    /// </summary>
    private void EnsureTripleTemplatesLoaded()
    {
        RefreshTemplateDropdown();
        ResolveTripleDocumentsFromIds();
    }

    /// <summary>
    /// Each print item gets its own clone, so no two items and no active template share one
    /// document instance.
    /// </summary>
    private static LabelDesignDocument PreparePrintDocument(LabelDesignDocument source, string paperSizeKey)
    {
        return LabelDesignJson.Clone(source);
    }

    /// <summary>
    /// In normal mode this adds a free card next to the drug labels, rebinds the dropdown so the
    /// serbest list appears, applies the active serbest design and records that the card is shown.
    /// In serbest mode it only makes sure a free label exists.
    /// </summary>
    private void TopToolbar_SerbestEtiketClick(object sender, RoutedEventArgs e)
    {
        if (!_isSerbestMode)
        {
            EditorPanel.EnsureFreeLabel();
            // Must run after EnsureFreeLabel, because the serbest list is built only when
            // HasFreeLabel is true.
            RefreshGroupedTemplateDropdown();
            if (_activeSerbestDesign is not null)
                EditorPanel.ApplyDesignToFreeLabel(_activeSerbestDesign);
            ApplyContentLayout();
            _ = PersistTarifSerbestKartAsync(goster: true);
            return;
        }

        EditorPanel.EnsureFreeLabel();
        ApplyContentLayout();
    }

    /// <summary>
    /// Single-list selection: the chosen template becomes the active design, is applied to the
    /// current label type and is saved under that type.
    /// </summary>
    private async void TopToolbar_TemplateSelected(object? sender, LabelDesignSelectableTemplate template)
    {
        _activeTemplateId = template.Id;
        _activeLabelDesign = template.CreateDocument();
        ApplyDesignResult(_activeLabelDesign, ResolveEtiketTuruForDesign());
        TopToolbar.SetActiveTemplateId(_activeTemplateId);

        await PersistAktifSablonAsync(ResolveEtiketTuruForDesign(), _activeTemplateId);
    }

    /// <summary>
    /// Stores all four ids before anything else, then rebuilds the documents and applies them.
    /// </summary>
    private async void TopToolbar_TripleTemplateSelectionChanged(object? sender, LabelTripleTemplateSelectionEventArgs e)
    {
        _activeTarifId = e.TarifId;
        _activeUvhId = e.UvhId;
        _activeFiyatId = e.FiyatId;
        _activeSerbestId = e.SerbestId;

        ResolveTripleDocumentsFromIds();
        ApplyTripleTemplates();

        // The serbest design is reapplied when its group changed, or when a free card and a
        // serbest design both exist, since the other slots' rebuild may have touched the card.
        if (string.Equals(e.ChangedGroup, "serbest", StringComparison.OrdinalIgnoreCase)
            || (_activeSerbestDesign is not null && EditorPanel.HasFreeLabel))
            ApplyActiveSerbestTemplateToFreeLabel();

        TopToolbar.SetActiveTripleIds(_activeTarifId, _activeUvhId, _activeFiyatId, _activeSerbestId);
        // Saves run one after another, so warnings appear in slot order.
        await PersistAktifSablonAsync("tarif", _activeTarifId);
        await PersistAktifSablonAsync("uvh", _activeUvhId);
        await PersistAktifSablonAsync("fiyat", _activeFiyatId);
        // The serbest choice is saved only while a free card exists, because the slot is cleared
        // otherwise.
        if (EditorPanel.HasFreeLabel)
            await PersistAktifSablonAsync("serbest", _activeSerbestId);
    }

    /// <summary>Tek grup dropdown (geriye dönük; serbest modu ayrı).</summary>
    private void RefreshTemplateDropdown(string? etiketTuru = null)
    {
        // Serbest type or mode uses one list. The saved active id wins over the in-memory one, and
        // the resolved id replaces it; it becomes null when the list is empty.
        etiketTuru ??= ResolveEtiketTuruForDesign();
        if (etiketTuru == "serbest" || _isSerbestMode)
        {
            var serbestJson = AppContext.Current.Ayarlar.GetEtiketSablonlarJson(etiketTuru);
            var list = LabelDesignTemplateListHelper.ForEtiketTuru(etiketTuru, serbestJson);
            var savedActiveId = AppContext.Current.Ayarlar.GetAktifSablonId(etiketTuru) ?? _activeTemplateId;
            var active = LabelDesignTemplateListHelper.ResolveActive(list, savedActiveId);
            _activeTemplateId = active?.Id;
            TopToolbar.BindTemplates(list, _activeTemplateId);
            return;
        }

        // Any other type uses the grouped tarif, uvh and fiyat dropdown.
        RefreshGroupedTemplateDropdown();
    }

    /// <summary>Tarif / UVH / Fiyat gruplu tüm şablonlar (üçü ayrı seçilebilir).</summary>
    private void RefreshGroupedTemplateDropdown()
    {
        // For each slot, the id saved in settings wins over the in-memory id, and ResolveActive
        // picks the list entry by that id.
        var ayar = AppContext.Current.Ayarlar;
        var tarifList = LabelDesignTemplateListHelper.ForEtiketTuru("tarif", ayar.GetEtiketSablonlarJson("tarif"));
        var uvhList = LabelDesignTemplateListHelper.ForEtiketTuru("uvh", ayar.GetEtiketSablonlarJson("uvh"));
        var fiyatList = LabelDesignTemplateListHelper.ForEtiketTuru("fiyat", ayar.GetEtiketSablonlarJson("fiyat"));
        IReadOnlyList<LabelDesignSelectableTemplate> serbestList = Array.Empty<LabelDesignSelectableTemplate>();
        // The serbest list is loaded only when a free card exists. With no card, the slot and its
        // design are cleared below.
        if (EditorPanel.HasFreeLabel)
            serbestList = LabelDesignTemplateListHelper.ForEtiketTuru("serbest", ayar.GetEtiketSablonlarJson("serbest"));

        var tarifActive = LabelDesignTemplateListHelper.ResolveActive(tarifList, ayar.GetAktifSablonId("tarif") ?? _activeTarifId);
        var uvhActive = LabelDesignTemplateListHelper.ResolveActive(uvhList, ayar.GetAktifSablonId("uvh") ?? _activeUvhId);
        var fiyatActive = LabelDesignTemplateListHelper.ResolveActive(fiyatList, ayar.GetAktifSablonId("fiyat") ?? _activeFiyatId);

        _activeTarifId = tarifActive?.Id;
        _activeUvhId = uvhActive?.Id;
        _activeFiyatId = fiyatActive?.Id;
        if (serbestList.Count > 0)
        {
            var serbestActive = LabelDesignTemplateListHelper.ResolveActive(
                serbestList,
                ayar.GetAktifSablonId("serbest") ?? _activeSerbestId);
            _activeSerbestId = serbestActive?.Id;
        }
        else
        {
            _activeSerbestId = null;
            _activeSerbestDesign = null;
        }

        TopToolbar.BindGroupedTemplates(
            tarifList, uvhList, fiyatList,
            _activeTarifId, _activeUvhId, _activeFiyatId,
            serbestList, _activeSerbestId);

        // Passes the lists already built, so they are not read and parsed a second time.
        ResolveTripleDocumentsFromIds(tarifList, uvhList, fiyatList, serbestList);
        // Points the single-list fields at the tarif slot, so single-list fallbacks use the same
        // design.
        _activeTemplateId = _activeTarifId;
        _activeLabelDesign = _activeTarifDesign;
        if (serbestList.Count > 0 && EditorPanel.HasFreeLabel)
            ApplyActiveSerbestTemplateToFreeLabel();
    }

    /// <summary>
    /// Lists not passed in are rebuilt from settings. Each document is created from its id as it
    /// stands; afterwards a null id is filled with the first entry of its list, which the toolbar
    /// and later passes then use.
    /// </summary>
    private void ResolveTripleDocumentsFromIds(
        IReadOnlyList<LabelDesignSelectableTemplate>? tarifList = null,
        IReadOnlyList<LabelDesignSelectableTemplate>? uvhList = null,
        IReadOnlyList<LabelDesignSelectableTemplate>? fiyatList = null,
        IReadOnlyList<LabelDesignSelectableTemplate>? serbestList = null)
    {
        var ayar = AppContext.Current.Ayarlar;
        tarifList ??= LabelDesignTemplateListHelper.ForEtiketTuru("tarif", ayar.GetEtiketSablonlarJson("tarif"));
        uvhList ??= LabelDesignTemplateListHelper.ForEtiketTuru("uvh", ayar.GetEtiketSablonlarJson("uvh"));
        fiyatList ??= LabelDesignTemplateListHelper.ForEtiketTuru("fiyat", ayar.GetEtiketSablonlarJson("fiyat"));

        _activeTarifDesign = LabelDesignTemplateListHelper.ResolveActive(tarifList, _activeTarifId)?.CreateDocument();
        _activeUvhDesign = LabelDesignTemplateListHelper.ResolveActive(uvhList, _activeUvhId)?.CreateDocument();
        _activeFiyatDesign = LabelDesignTemplateListHelper.ResolveActive(fiyatList, _activeFiyatId)?.CreateDocument();

        if (_activeTarifId is null)
            _activeTarifId = tarifList.FirstOrDefault()?.Id;
        if (_activeUvhId is null)
            _activeUvhId = uvhList.FirstOrDefault()?.Id;
        if (_activeFiyatId is null)
            _activeFiyatId = fiyatList.FirstOrDefault()?.Id;

        _activeLabelDesign = _activeTarifDesign;
        _activeTemplateId = _activeTarifId;

        // The serbest slot is resolved only while a free card exists; every other path clears both
        // id and design.
        if (EditorPanel.HasFreeLabel)
        {
            serbestList ??= LabelDesignTemplateListHelper.ForEtiketTuru("serbest", ayar.GetEtiketSablonlarJson("serbest"));
            if (serbestList.Count > 0)
            {
                var serbestActive = LabelDesignTemplateListHelper.ResolveActive(serbestList, _activeSerbestId);
                _activeSerbestId = serbestActive?.Id;
                _activeSerbestDesign = serbestActive?.CreateDocument();
            }
            else
            {
                _activeSerbestId = null;
                _activeSerbestDesign = null;
            }
        }
        else
        {
            _activeSerbestId = null;
            _activeSerbestDesign = null;
        }
    }

    private void ApplyActiveSerbestTemplateToFreeLabel()
    {
        // Nothing to apply to without a free card or without a serbest design.
        if (!EditorPanel.HasFreeLabel || _activeSerbestDesign is null)
            return;

        EditorPanel.ApplyDesignToFreeLabel(_activeSerbestDesign);
    }

    /// <summary>
    /// No effect in serbest mode, where free labels carry their own designs.
    /// </summary>
    private void ApplyTripleTemplates()
    {
        if (_isSerbestMode)
            return;

        EditorPanel.ApplyTripleTemplates(_activeTarifDesign, _activeUvhDesign, _activeFiyatDesign);

        if (_activeTarifDesign is not null)
        {
            // Any tarif background other than #FFFFFF, #FFF or White (trimmed, any case) counts as
            // yellow, and so does a null background. For example, " white " gives white and
            // #FFFFE0 gives yellow.
            var yellow = !string.Equals(
                             _activeTarifDesign.Canvas.Background?.Trim(),
                             "#FFFFFF",
                             StringComparison.OrdinalIgnoreCase)
                         && !string.Equals(
                             _activeTarifDesign.Canvas.Background?.Trim(),
                             "#FFF",
                             StringComparison.OrdinalIgnoreCase)
                         && !string.Equals(
                             _activeTarifDesign.Canvas.Background?.Trim(),
                             "White",
                             StringComparison.OrdinalIgnoreCase);
            TopToolbar.SetYellowLabelGround(yellow);
        }
    }

    /// <summary>
    /// Rebinds using the current label type, so in serbest mode only the single list is refreshed.
    /// </summary>
    public void ReloadTemplateDropdown() => RefreshTemplateDropdown();

    public void ApplyActiveTemplate()
    {
        // Not awaited. Settings load failures are ignored inside the call.
        _ = ApplyActiveTemplateForCurrentModeAsync(ResolveEtiketTuruForDesign());
    }

    public async Task ActivateTarifWorkspaceAsync()
    {
        // Order matters: the prescription is loaded first, templates are applied to the new
        // labels, and then the saved free-card state adds or removes the card.
        await EnsureAktifVeyaSonReceteAsync();
        await ApplyActiveTemplateForCurrentModeAsync("tarif");
        await RestoreTarifSerbestKartAsync();
    }

    private async Task RestoreTarifSerbestKartAsync()
    {
        // Free-card persistence exists for normal mode only.
        if (_isSerbestMode)
            return;

        try
        {
            if (!AppContext.Current.Ayarlar.IsLoaded)
                await AppContext.Current.Ayarlar.LoadAsync();
        }
        catch
        {
        }

        // When the saved flag is off, existing free cards are removed and the dropdown drops its
        // serbest list.
        if (!AppContext.Current.Ayarlar.GetTarifSerbestKart())
        {
            if (EditorPanel.HasFreeLabel)
            {
                EditorPanel.RemoveFreeLabels();
                RefreshGroupedTemplateDropdown();
            }

            return;
        }

        // With the flag on, the card must exist before the dropdown refresh, so that the serbest
        // design is resolved and can be applied.
        EditorPanel.EnsureFreeLabel();
        RefreshGroupedTemplateDropdown();
        if (_activeSerbestDesign is not null)
            EditorPanel.ApplyDesignToFreeLabel(_activeSerbestDesign);

        ApplyContentLayout();
    }

    private async Task PersistTarifSerbestKartAsync(bool goster)
    {
        if (_isSerbestMode)
            return;

        try
        {
            // Skips the write when the stored flag already equals goster, so repeated
            // LabelsChanged events cause no repeated saves.
            if (AppContext.Current.Ayarlar.GetTarifSerbestKart() == goster)
                return;

            await AppContext.Current.Ayarlar.SaveTarifSerbestKartAsync(goster);
        }
        catch (Exception)
        {
            // Kart varlığı yerelde güncellendi; sunucu kaydı sessizce atlanır.
        }
    }

    /// <summary>
    /// A failed save does not undo the local selection; it only warns that the choice may be lost
    /// after a restart. A null id is saved as given.
    /// </summary>
    private async Task PersistAktifSablonAsync(string etiketTuru, string? sablonId)
    {
        try
        {
            var (ok, error) = await AppContext.Current.Ayarlar.SaveAktifSablonIdAsync(etiketTuru, sablonId);
            if (!ok)
                AppNotificationService.ShowWarning(
                    this,
                    "Şablon",
                    "Seçilen şablon sunucuya kaydedilemedi; uygulama yeniden açılınca hatırlanmayabilir.",
                    AppErrorDetail.Create(
                        "Etiket.AktifSablon",
                        "Istemci kayit basarisiz",
                        error ?? string.Empty));
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowWarning(
                this,
                "Şablon",
                "Seçilen şablon sunucuya kaydedilemedi; uygulama yeniden açılınca hatırlanmayabilir.",
                AppErrorDetail.FromException(ex, "Etiket.AktifSablon"));
        }
    }

    private string ResolveEtiketTuruForDesign()
    {
        // The host's active menu key wins when it is one of the known label types, compared in any
        // case, and it is returned in its original casing. Otherwise the mode decides.
        var parent = FindParentEtiketler();
        if (parent is not null)
        {
            var menuKey = parent.ActiveContextMenuKey;
            if (LabelDesignEtiketTurleri.All.Contains(menuKey, StringComparer.OrdinalIgnoreCase))
                return menuKey;
        }

        return _isSerbestMode ? "serbest" : "tarif";
    }

    /// <summary>
    /// Precedence: client-scoped stored design, then firm-scoped, then the in-session design if its
    /// type matches, then in serbest mode the primary free card's JSON. Blank or unparsable JSON
    /// falls through to the next source, and each hit comes with a display text naming its source.
    /// </summary>
    private (LabelDesignDocument? Document, string SourceLabel) ResolveExistingDesign(string etiketTuru)
    {
        var ayar = AppContext.Current.Ayarlar;

        var istemciJson = ayar.GetValue(
            UygulamaAyarKapsam.Istemci,
            EtiketTasarimAyarKeys.ForIstemci(etiketTuru));
        if (!string.IsNullOrWhiteSpace(istemciJson))
        {
            var fromIstemci = LabelDesignJson.Deserialize(istemciJson);
            if (fromIstemci is not null)
                return (fromIstemci, $"Kaynak: bu istemci — {EtiketTasarimAyarKeys.DisplayName(etiketTuru)}");
        }

        var firmaJson = ayar.GetValue(
            UygulamaAyarKapsam.Firma,
            EtiketTasarimAyarKeys.ForFirma(etiketTuru));
        if (!string.IsNullOrWhiteSpace(firmaJson))
        {
            var fromFirma = LabelDesignJson.Deserialize(firmaJson);
            if (fromFirma is not null)
                return (fromFirma, $"Kaynak: firma — {EtiketTasarimAyarKeys.DisplayName(etiketTuru)} (tüm istemciler)");
        }

        if (_activeLabelDesign is not null
            && string.Equals(_activeLabelDesign.EtiketTuru, etiketTuru, StringComparison.OrdinalIgnoreCase))
        {
            return (_activeLabelDesign, "Kaynak: oturum içi tasarım");
        }

        if (_isSerbestMode)
        {
            var card = EditorPanel.GetPrimaryFreeLabelCard();
            var fromCard = LabelDesignJson.Deserialize(card?.DesignJson);
            if (fromCard is not null)
                return (fromCard, "Kaynak: serbest etiket kartı");
        }

        // No design was found: a null document, with text naming the template as the source.
        return (default, "Kaynak: şablon — " + EtiketTasarimAyarKeys.DisplayName(etiketTuru));
    }

    /// <summary>
    /// Serbest type or mode always routes the design to the free label, and its return skips the
    /// yellow-ground handling.
    /// </summary>
    private void ApplyDesignResult(LabelDesignDocument result, string etiketTuru)
    {
        if (etiketTuru == "serbest" || _isSerbestMode)
        {
            // Outside serbest mode the host is asked to switch to the serbest view. Without a
            // host, or when already in serbest mode, the free label is created here.
            if (!_isSerbestMode && FindParentEtiketler() is { } parent)
                parent.ShowSerbestEtiket();
            else
                EditorPanel.EnsureFreeLabel();

            EditorPanel.ApplyDesignToFreeLabel(result);
            ApplyContentLayout();
            return;
        }

        // Same white test as ApplyTripleTemplates; any other background, null included, turns the
        // yellow ground on.
        var isWhite = string.Equals(result.Canvas.Background?.Trim(), "#FFFFFF", StringComparison.OrdinalIgnoreCase)
                      || string.Equals(result.Canvas.Background?.Trim(), "#FFF", StringComparison.OrdinalIgnoreCase)
                      || string.Equals(result.Canvas.Background?.Trim(), "White", StringComparison.OrdinalIgnoreCase);
        TopToolbar.SetYellowLabelGround(!isWhite);
        EditorPanel.ApplyDesignBindings(result);
    }

    private FrmEtiketler? FindParentEtiketler()
    {
        // Walks up the visual tree, switching to the logical tree for nodes that are not Visual,
        // until it finds the host or runs out of parents. Returns null when the screen sits under
        // another host or is not in a tree yet.
        DependencyObject? node = this;
        while (node is not null)
        {
            if (node is FrmEtiketler etiketler)
                return etiketler;

            node = node is Visual
                ? VisualTreeHelper.GetParent(node)
                : LogicalTreeHelper.GetParent(node);
        }

        return null;
    }

    /// <summary>
    /// The flag is set before ApplyWorkspaceMode, so the toolbar, editor and aside all switch
    /// together. The template load is not awaited.
    /// </summary>
    public void ShowSerbestEtiket()
    {
        _isSerbestMode = true;
        ApplyWorkspaceMode();
        EditorPanel.EnsureFreeLabel();
        ApplyContentLayout();
        _ = ApplyActiveTemplateForCurrentModeAsync("serbest");
    }

    public void HideSerbestEtiket()
    {
        _isSerbestMode = false;
        ApplyWorkspaceMode();
        // Free cards stay when the saved free-card setting is on and are removed otherwise. The
        // dropdown is then rebound for tarif.
        if (!AppContext.Current.Ayarlar.GetTarifSerbestKart())
            EditorPanel.RemoveFreeLabels();
        ApplyContentLayout();
        RefreshTemplateDropdown("tarif");
    }

    private async Task ApplyActiveTemplateForCurrentModeAsync(string etiketTuru)
    {
        try
        {
            // Reloads settings every time, not only when unloaded, so template lists reflect the
            // latest stored state. Failures are ignored.
            await AppContext.Current.Ayarlar.LoadAsync();
        }
        catch
        {
        }

        if (etiketTuru == "serbest" || _isSerbestMode)
        {
            RefreshTemplateDropdown(etiketTuru);

            var json = AppContext.Current.Ayarlar.GetEtiketSablonlarJson(etiketTuru);
            var list = LabelDesignTemplateListHelper.ForEtiketTuru(etiketTuru, json);
            // Uses the id that RefreshTemplateDropdown just resolved.
            var active = LabelDesignTemplateListHelper.ResolveActive(list, _activeTemplateId);
            if (active is not null)
            {
                _activeTemplateId = active.Id;
                _activeLabelDesign = active.CreateDocument();
                ApplyDesignResult(_activeLabelDesign, etiketTuru);
                TopToolbar.SetActiveTemplateId(_activeTemplateId);
            }
            else
            {
                // Tüm şablonlar silindiğinde DB'de saklı son tasarımı kullan.
                var legacyJson = AppContext.Current.Ayarlar.GetEtiketTasarimJson(etiketTuru);
                // If the stored design JSON is missing or does not parse, nothing changes.
                var legacy = LabelDesignJson.Deserialize(legacyJson);
                if (legacy is null)
                    return;

                _activeLabelDesign = legacy;
                EditorPanel.ApplyDesignToFreeLabel(legacy);
                ApplyContentLayout();
            }

            return;
        }

        // Normal mode: rebind the grouped dropdown, apply the three designs, then mark the
        // resolved ids on the toolbar.
        RefreshGroupedTemplateDropdown();
        ApplyTripleTemplates();
        TopToolbar.SetActiveTripleIds(_activeTarifId, _activeUvhId, _activeFiyatId, _activeSerbestId);
    }

    private void ApplyWorkspaceMode()
    {
        TopToolbar.SetSerbestMode(_isSerbestMode);
        EditorPanel.SetSerbestMode(_isSerbestMode);
        // Uses the last aside state, so leaving serbest mode restores the expanded or collapsed
        // width.
        SyncClinicalAsideWidth(_isClinicalAsideExpanded);
    }

    private void TopToolbar_FontSizeClick(object sender, RoutedEventArgs e)
    {
        // Captures the edits first, because the page is rebuilt from the source list.
        SyncSourceFromEditor();
        // BuildPage takes the elderly mode as input, so the page has to be rebuilt for the new
        // size. With no labels, only the toggle changes.
        var elderly = !TopToolbar.IsElderlyMode;
        TopToolbar.SetElderlyMode(elderly);
        if (_sourceDrugLabels.Count == 0)
            return;

        ReloadLabelsFromSource();
    }

    private void TopToolbar_HighlighterClick(object sender, RoutedEventArgs e)
    {
        // Flips the ground on toolbar and editor without touching templates; a later template
        // apply may override it.
        var yellow = !TopToolbar.IsYellowLabelGround;
        TopToolbar.SetYellowLabelGround(yellow);
        EditorPanel.ApplyYellowGround(yellow);
    }

    private void TopToolbar_TemizleClick(object sender, RoutedEventArgs e)
    {
        // Serbest mode replaces all free labels with one new card.
        if (_isSerbestMode)
        {
            EditorPanel.RemoveFreeLabels();
            EditorPanel.EnsureFreeLabel();
            ApplyContentLayout();
            return;
        }

        // Normal mode drops the labels, the loaded prescription and the layout lock, and resets
        // elderly mode off and the yellow ground on. Settings are not changed.
        EditorPanel.ClearLabels();
        _sourceDrugLabels = Array.Empty<TarifEtiketiLabelModel>();
        _aktifReceteNo = null;
        _aktifEReceteNumara = null;
        _preferStackedLabels = false;
        _stackedCardWidthLock = null;
        TopToolbar.SetElderlyMode(elderly: false);
        TopToolbar.SetYellowLabelGround(yellow: true);
        ApplyContentLayout();
    }

    private void TopToolbar_LabelLayoutToggleClick(object sender, RoutedEventArgs e)
    {
        // From side-by-side, the width is locked only when two or more columns exist, stacking is
        // preferred and the main window's side menu is expanded. From stacked, both are cleared
        // and the menu is collapsed.
        if (TopToolbar.IsLabelsSideBySide)
        {
            _stackedCardWidthLock = EditorPanel.HasLabels && EditorPanel.LabelColumnCount >= 2
                ? EditorPanel.LabelCardWidth
                : null;
            _preferStackedLabels = true;
            GetMainWindow()?.SetContextSideMenuExpanded(true);
        }
        else
        {
            _preferStackedLabels = false;
            _stackedCardWidthLock = null;
            GetMainWindow()?.SetContextSideMenuExpanded(false);
        }

        ApplyContentLayout();
    }

    private FrmMain? GetMainWindow() => Window.GetWindow(this) as FrmMain;

    private void EditorPanel_AddDrugClick(object sender, RoutedEventArgs e)
    {
        // The dialog gets the first non-blank patient name, or null. New rows are appended after
        // the existing source labels.
        SyncSourceFromEditor();
        var patientName = _sourceDrugLabels.FirstOrDefault(l => !string.IsNullOrWhiteSpace(l.PatientName))?.PatientName;
        var selected = FrmIlacEkleDialog.Show(Window.GetWindow(this), patientName);
        if (selected is null || selected.Count == 0)
            return;

        var newLabels = TarifEtiketiLabelMapper.FromRows(selected);
        _sourceDrugLabels = _sourceDrugLabels.Concat(newLabels).ToList();
        ReloadLabelsFromSource();
    }

    private async void EditorPanel_LanguageSelectionChanged(object? sender, RoutedEventArgs e)
    {
        var languageIndex = EditorPanel.SelectedLanguageIndex;
        // A change during a load is only recorded; the finally block of the running load applies
        // it afterwards.
        if (_isLanguageLoading)
        {
            _pendingLanguageIndex = languageIndex;
            return;
        }

        await ApplyLanguageContentAsync(languageIndex);
    }

    private async Task ApplyLanguageContentAsync(int languageIndex)
    {
        // Copy counts are taken from the editor first, so the rebuild keeps the user's counts.
        SyncCopyCountsFromEditor();
        var (dilType, dilCode, isRtl) = TarifEtiketiDilHelper.Resolve(languageIndex);
        // RTL follows the language even when there are no labels to translate.
        EditorPanel.ApplyLabelTextRtl(isRtl);

        if (_sourceDrugLabels.Count == 0)
            return;

        // Only barcoded labels can be translated; labels without a barcode pass through unchanged.
        var barkodLabels = _sourceDrugLabels.Where(l => !string.IsNullOrWhiteSpace(l.Barkod)).ToList();
        if (barkodLabels.Count == 0)
            return;

        _isLanguageLoading = true;
        EditorPanel.SetLanguageSelectorEnabled(false);
        try
        {
            string anahtar;
            try
            {
                anahtar = AppContext.Current.IstemciAnahtar;
                // One request per barcoded label. All are sent together and awaited as a batch,
                // and any request that throws sends the whole batch into the catch below.
                var tasks = barkodLabels.Select(async label =>
                {
                    var request = ClientIlacKullanimBilgiRequestFactory.Create(
                        anahtar,
                        label.Barkod!,
                        label.Adet,
                        label.Periyot,
                        label.Doz,
                        dilType,
                        dilCode);

                    var response = await AppContext.Current.Api.GetClientIlacKullanimBilgiAsync(request);
                    return (Barkod: label.Barkod!, Response: response);
                });

                var results = await Task.WhenAll(tasks);
                // Failed or empty responses are dropped. For a barcode that repeats in any case,
                // the first successful response is kept.
                var byBarkod = results
                    .Where(x => x.Response.Success && x.Response.Data is not null)
                    .GroupBy(x => x.Barkod, StringComparer.OrdinalIgnoreCase)
                    .ToDictionary(g => g.Key, g => g.First().Response.Data!, StringComparer.OrdinalIgnoreCase);

                // When every request failed, the first non-blank API message or a generic text is
                // shown, and the page is rebuilt from the unchanged source.
                if (byBarkod.Count == 0)
                {
                    var errorMessage = results
                        .Select(x => x.Response.Message)
                        .FirstOrDefault(m => !string.IsNullOrWhiteSpace(m));
                    AppNotificationService.ShowWarning(
                        this,
                        "Dil seçimi",
                        string.IsNullOrWhiteSpace(errorMessage)
                            ? "Seçilen dil için ilaç bilgisi alınamadı."
                            : errorMessage);
                    ReloadLabelsFromSource();
                    return;
                }

                // Labels with a matching barcode get the translated usage, footer and UVH text,
                // with null fields turned into empty strings. All others keep their instance.
                _sourceDrugLabels = _sourceDrugLabels.Select(label =>
                {
                    if (string.IsNullOrWhiteSpace(label.Barkod) || !byBarkod.TryGetValue(label.Barkod, out var kullanimBilgi))
                        return label;

                    var enrichedAltBilgi = ClientIlacKullanimBilgiRequestFactory.BuildAltBilgi(kullanimBilgi);
                    return TarifEtiketiLabelMapper.WithKullanimBilgi(
                        label,
                        kullanimBilgi.KullanimTarif ?? string.Empty,
                        enrichedAltBilgi,
                        kullanimBilgi.UvhBilgi ?? string.Empty);
                }).ToList();

                ReloadLabelsFromSource();
            }
            catch (Exception ex)
            {
                AppNotificationService.ShowWarning(this, "Dil seçimi", "Dil içeriği güncellenemedi: " + ex.Message);
                ReloadLabelsFromSource();
            }
        }
        finally
        {
            EditorPanel.SetLanguageSelectorEnabled(true);
            _isLanguageLoading = false;
            // Applies a queued index after the flags are cleared. For example, while index 1 loads
            // the user picks 2 and then 3; only 3 runs next. A queued index equal to the one just
            // loaded is dropped.
            if (_pendingLanguageIndex is { } pending)
            {
                _pendingLanguageIndex = null;
                if (pending != languageIndex)
                    await ApplyLanguageContentAsync(pending);
            }
        }
    }

    private void SyncCopyCountsFromEditor()
    {
        // With nothing loaded or nothing shown, there are no counts to carry over.
        if (_sourceDrugLabels.Count == 0 || !EditorPanel.HasLabels)
            return;

        var liveLabels = EditorPanel.CaptureDrugSources();
        if (liveLabels.Count == 0)
            return;

        // Live labels are keyed by trimmed barcode in any case, and the first live label wins for
        // a repeated barcode.
        var liveByBarkod = liveLabels
            .Where(l => !string.IsNullOrWhiteSpace(l.Barkod))
            .GroupBy(l => l.Barkod!.Trim(), StringComparer.OrdinalIgnoreCase)
            .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);

        _sourceDrugLabels = _sourceDrugLabels.Select(src =>
        {
            // Source labels without a barcode or without a live match keep their own count.
            if (string.IsNullOrWhiteSpace(src.Barkod) || !liveByBarkod.TryGetValue(src.Barkod.Trim(), out var live))
                return src;

            // An unchanged count keeps the same instance. Otherwise a new model is built that
            // differs only in CopyCount.
            if (live.CopyCount == src.CopyCount)
                return src;

            return new TarifEtiketiLabelModel
            {
                PatientName = src.PatientName,
                DoctorName = src.DoctorName,
                PrescriptionDate = src.PrescriptionDate,
                DrugEndDate = src.DrugEndDate,
                PharmacyHeader = src.PharmacyHeader,
                UsageHighlight = src.UsageHighlight,
                DrugTitle = src.DrugTitle,
                Description = src.Description,
                UvhDescription = src.UvhDescription,
                Price = src.Price,
                CopyCount = live.CopyCount,
                UsageLines = src.UsageLines,
                Barkod = src.Barkod,
                Adet = src.Adet,
                Periyot = src.Periyot,
                Doz = src.Doz,
                DesignJson = src.DesignJson,
            };
        }).ToList();
    }

    private void ReloadLabelsFromSource()
    {
        // Noted before LoadPage, so the free card can be restored after the page is rebuilt.
        var serbestEtiketVardi = EditorPanel.HasFreeLabel;
        // Rebuild order: page from source and elderly mode, free card, yellow ground, RTL for the
        // current language, templates for the mode, then layout.
        var page = TarifEtiketiLabelMapper.BuildPage(_sourceDrugLabels, TopToolbar.IsElderlyMode);
        EditorPanel.LoadPage(page);
        if (serbestEtiketVardi)
            EditorPanel.EnsureFreeLabel();
        EditorPanel.ApplyYellowGround(TopToolbar.IsYellowLabelGround);
        var (_, _, isRtlReload) = TarifEtiketiDilHelper.Resolve(EditorPanel.SelectedLanguageIndex);
        EditorPanel.ApplyLabelTextRtl(isRtlReload);
        if (_isSerbestMode)
        {
            if (_activeLabelDesign is not null)
                ApplyDesignResult(_activeLabelDesign, "serbest");
        }
        else
        {
            ApplyTripleTemplates();
        }
        ApplyContentLayout();
    }

    /// <summary>Yerel reçete kaydı (shell'de seçili reçete ve tarif etiketleri için).</summary>
    public Task LoadFromLocalReceteAsync(int localReceteNo)
    {
        try
        {
            // A missing record returns quietly. Any exception before the language fetch yields a
            // completed task as well.
            var local = new BRIVETIX.LocalData.Services.LocalReceteService().GetByNo(localReceteNo);
            if (local is null)
                return Task.CompletedTask;

            var detail = BRIVETIX.App.Helpers.LocalReceteMapper.ToDetayResponse(local);
            _aktifLocalReceteNo = localReceteNo;
            // A null or non-positive server number becomes null.
            _aktifReceteNo = local.SunucuReceteNo is > 0 ? local.SunucuReceteNo : null;
            _aktifEReceteNumara = string.IsNullOrWhiteSpace(local.EReceteNumara) ? null : local.EReceteNumara.Trim();
            _sourceDrugLabels = TarifEtiketiLabelMapper.FromClientRecete(detail);
            ReloadLabelsFromSource();
            // Returns the language fetch, so callers that await the load also wait for the
            // translated text.
            return ApplyLanguageContentAsync(EditorPanel.SelectedLanguageIndex);
        }
        catch (Exception)
        {
            return Task.CompletedTask;
        }
    }

    /// <summary>Reçete yerelde varsa oradan, yoksa sunucudan reçete detayını yükler.</summary>
    public async Task LoadFromCloudReceteAsync(int receteNo)
    {
        // The local record is preferred. The server is asked only when it is missing, and a failed
        // or empty response leaves the screen unchanged.
        var localFirst = new BRIVETIX.LocalData.Services.LocalReceteService().GetByNo(receteNo);
        if (localFirst is not null)
        {
            await LoadFromLocalReceteAsync(receteNo);
            return;
        }

        try
        {
            var anahtar = AppContext.Current.IstemciAnahtar;
            var sonuc = await AppContext.Current.Api.GetClientReceteByIdAsync(anahtar, receteNo);
            if (!sonuc.Success || sonuc.Data is null)
                return;

            // A non-positive number in the response falls back to the requested number.
            _aktifReceteNo = sonuc.Data.No > 0 ? sonuc.Data.No : receteNo;
            _aktifEReceteNumara = string.IsNullOrWhiteSpace(sonuc.Data.EReceteNumara) ? null : sonuc.Data.EReceteNumara.Trim();
            _sourceDrugLabels = TarifEtiketiLabelMapper.FromClientRecete(sonuc.Data);
            ReloadLabelsFromSource();
            await ApplyLanguageContentAsync(EditorPanel.SelectedLanguageIndex);
        }
        catch (Exception)
        {
            // Sessiz geç; kullanıcı manuel seçim yaparak devam edebilir.
        }
    }

    /// <summary>
    /// Tarif sekmesine ilerlendiğinde ekrandaki reçete yoksa veya boşsa aktif / son reçeteyi yerelden yükler.
    /// </summary>
    public async Task EnsureAktifVeyaSonReceteAsync()
    {
        if (_isEnsuringRecete)
            return;

        _isEnsuringRecete = true;
        try
        {
            // Target priority: the pending captured prescription, then the first local one, then
            // the loaded one. For example, with nothing pending, local 42, and 42 already loaded
            // with labels, nothing reloads.
            var ciftPendingReceteNo = AppContext.Current.ReceteCapture.PendingReceteNo;
            if (ciftPendingReceteNo is null && _sourceDrugLabels.Count > 0)
                return;
            int? hedef = ciftPendingReceteNo ?? ResolveLocalSonReceteNo() ?? _aktifLocalReceteNo;

            // No usable target leaves the screen as it is.
            if (hedef is null || hedef <= 0)
                return;

            if (hedef == _aktifLocalReceteNo && _sourceDrugLabels.Count > 0)
                return;

            await LoadFromLocalReceteAsync(hedef.Value).ConfigureAwait(true);
        }
        catch (Exception)
        {
            // Yerel veritabanı veya eşleme hatası: tarif ekranı kullanıcıya hata vermez.
        }
        finally
        {
            _isEnsuringRecete = false;
        }
    }

    private static int? ResolveLocalSonReceteNo()
    {
        try
        {
            var local = new BRIVETIX.LocalData.Services.LocalReceteService();
            // First row of an unfiltered query limited to one row. Non-positive numbers and any
            // exception give null.
            var ilk = local.Sorgula(null, null, take: 1).FirstOrDefault();
            return ilk is null ? null : ilk.No > 0 ? ilk.No : null;
        }
        catch
        {
            return null;
        }
    }

    private static async Task<int?> ResolveCloudSonReceteNoAsync()
    {
        // A blank client key returns null without calling the API.
        var anahtar = AppContext.Current.IstemciAnahtar;
        if (string.IsNullOrWhiteSpace(anahtar))
            return null;

        var sonuc = await AppContext.Current.Api.GetClientReceteListeAsync(anahtar, 1);
        if (!sonuc.Success || sonuc.Data is null || sonuc.Data.Count == 0)
            return null;

        // The first entry of a one-item list; null when that entry's number is not positive.
        var no = sonuc.Data[0].No;
        return no > 0 ? no : null;
    }

    private void SyncSourceFromEditor()
    {
        // An editor with no labels empties the source rather than keeping the labels from before.
        if (!EditorPanel.HasLabels)
        {
            _sourceDrugLabels = Array.Empty<TarifEtiketiLabelModel>();
            return;
        }

        _sourceDrugLabels = EditorPanel.CaptureDrugSources();
    }

    /// <summary>
    /// Called by the host when its context menu opens or closes.
    /// </summary>
    public void ApplyContextSideMenuExpandedState(bool isExpanded)
    {
        _isContextMenuExpanded = isExpanded;
        ApplyContentLayout();
    }

    private void ClinicalAside_ExpandedChanged(object? sender, bool isExpanded)
    {
        // Stores the state, then sizes the column and relays out.
        _isClinicalAsideExpanded = isExpanded;
        SyncClinicalAsideWidth(isExpanded);
        ApplyContentLayout();
    }

    private void ApplyContentLayout()
    {
        // With labels, the margins are zeroed and the editor lays out its own list. The toolbar
        // reports side-by-side when two or more columns result.
        if (EditorPanel.HasLabels)
        {
            // Yan/alt liste; üst toolbar sağa tam yaslı (solda boşluk yok)
            ToolbarRow.Margin = new Thickness(0);
            TopToolbar.Margin = new Thickness(0);
            ContentHost.Margin = new Thickness(0);
            // The width lock only applies while stacking is preferred.
            EditorPanel.RefreshLabelListLayout(_preferStackedLabels, _preferStackedLabels ? _stackedCardWidthLock : null);
            TopToolbar.SetLabelLayoutMode(EditorPanel.LabelColumnCount >= 2);
        }
        else
        {
            // Without labels, a collapsed menu shifts the toolbar and content right by 267, and
            // the toggle shows the preferred mode.
            var menuLeft = _isContextMenuExpanded ? 0d : 267d;
            var leftMargin = new Thickness(menuLeft, 0, 0, 0);
            ToolbarRow.Margin = new Thickness(0);
            TopToolbar.Margin = leftMargin;
            ContentHost.Margin = leftMargin;
            TopToolbar.SetLabelLayoutMode(!_preferStackedLabels);
        }
    }

    private void SyncClinicalAsideWidth(bool isExpanded)
    {
        // Serbest mode hides the aside and zeroes its column, whatever the expanded state.
        if (_isSerbestMode)
        {
            ClinicalAside.Visibility = Visibility.Collapsed;
            ClinicalAsideColumn.Width = new GridLength(0);
            ClinicalAside.Width = 0;
            return;
        }

        ClinicalAside.Visibility = Visibility.Visible;
        // The column is 380 wide when expanded and 25 when collapsed, and the aside is sized to
        // match it.
        ClinicalAsideColumn.Width = new GridLength(isExpanded ? 380d : 25d);
        ClinicalAside.Width = ClinicalAsideColumn.Width.Value;
    }
}
