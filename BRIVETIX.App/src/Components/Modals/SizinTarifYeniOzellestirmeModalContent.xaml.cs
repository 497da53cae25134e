/*
 * Lets the user search for a drug, then edit that drug's meal timing, its text source (the
 * program's text or custom text), four per-language text fields and the save scope, all held in
 * one working TarifOzellestirmeState. Picking a drug starts a background fetch. If a saved record
 * exists, it overwrites the working state and the controls are redrawn. The text boxes show one
 * language at a time, and their text is written back under that language before another language
 * is shown and before BuildState returns the result.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Components.Modals;

public partial class SizinTarifYeniOzellestirmeModalContent : UserControl
{
    private const string EndikasyonBaseTitle = "Etiketin Endikasyon Kısmına ne Yazılmasını istersiniz?";
    private const string KullanimBaseTitle = "İlacın kullanımına, tarif metnine ne yazılmasını istersiniz?";
    private const string UyariBaseTitle = "Etiketin Uyarı kısmına ne yazılmasını istersiniz?";
    private const string UvhBaseTitle = "U.V.H Bilgisi";
    /// <summary>
    /// Set from state.Clone() in the constructor; all edits and loaded records are written to this
    /// object.
    /// </summary>
    private readonly TarifOzellestirmeState _state;
    /// <summary>
    /// Key the visible text belongs to; SaveCurrentLanguage writes under it, so only LoadLanguage
    /// changes it, together with the boxes.
    /// </summary>
    private string _currentLanguage = "TR";
    private string _selectedBarkod;
    private string _selectedDrugName = "—";

    public SizinTarifYeniOzellestirmeModalContent(string drugName, TarifOzellestirmeState state, string preferredLanguage = null)
    {
        InitializeComponent();
        DrugNameText.Text = string.IsNullOrWhiteSpace(drugName) ? "—" : drugName;
        _selectedDrugName = DrugNameText.Text;
        _state = state.Clone();
        DrugSearchInput.AsyncSearchProvider = ClientIlacSearchHelper.SearchMatchesAsync;
        DrugSearchInput.DrugSelected += DrugSearchInput_DrugSelected;

        LocalScopeOption.Checked += ScopeOption_Checked;
        PharmacyScopeOption.Checked += ScopeOption_Checked;

        // Order matters: the radios are set first, then a preferred language may move the
        // selector, and only then are the boxes filled for the selected language.
        LoadState();

        if (!string.IsNullOrWhiteSpace(preferredLanguage))
        {
            // Needs an exact match; an unknown code gives -1 and leaves the selector unchanged.
            var langIndex = Array.IndexOf(TarifEtiketiEditorTokens.LanguageOptions, preferredLanguage);
            if (langIndex >= 0)
                LanguageSelector.SelectedIndex = langIndex;
        }

        SyncLanguageFromIndex(LanguageSelector.SelectedIndex);
        // Called directly because the Checked handler runs only when a radio becomes checked; this
        // also collapses the section when neither text option is set.
        UpdateOzellestirSectionVisibility();
    }

    /// <summary>Seçili ilacın barkod ve adı (DrugSearchInput seçimi sonrası doludur).</summary>
    public bool TryGetSelectedDrug(out string barkod, out string drugName)
    {
        // Only DrugSearchInput_DrugSelected sets the barcode, so this returns false until a drug
        // is picked; a blank name falls back to the barcode.
        barkod = _selectedBarkod?.Trim() ?? string.Empty;
        drugName = string.IsNullOrWhiteSpace(_selectedDrugName) ? barkod : _selectedDrugName;
        return !string.IsNullOrWhiteSpace(barkod);
    }

    public TarifOzellestirmeState BuildState()
    {
        // Writes the on-screen text into the current language first; otherwise edits in that
        // language would be missing from the result.
        SaveCurrentLanguage();

        _state.AcTok = GetAcTokSelection();
        _state.TarifMetni = OzellestirOption.IsChecked == true
            ? TarifMetniSecimi.Ozellestir
            : TarifMetniSecimi.GallaRa;
        _state.KaydetmeKapsami = PharmacyScopeOption.IsChecked == true
            ? TarifKaydetmeKapsami.TumEczaneBilgisayarlari
            : TarifKaydetmeKapsami.BuBilgisayar;
        _state.IsSaved = true;
        return _state.Clone();
    }

    private void DrugSearchInput_DrugSelected(object sender, string display)
    {
        // When no barcode can be extracted, the trimmed display text serves as both barcode and
        // name, e.g. " 12345 " gives "12345" for both.
        var barkod = ClientIlacSearchHelper.ExtractBarkod(display);
        var name = ClientIlacSearchHelper.ExtractDrugName(display);

        if (string.IsNullOrWhiteSpace(barkod))
        {
            barkod = display.Trim();
            name = display.Trim();
        }

        _selectedBarkod = barkod;
        _selectedDrugName = string.IsNullOrWhiteSpace(name) ? barkod : name;
        DrugNameText.Text = _selectedDrugName;

        // Not awaited, so the dialog stays usable while loading; every step of the load runs
        // inside its own try block.
        _ = LoadExistingOzellestirmeAsync(barkod);
    }

    private async Task LoadExistingOzellestirmeAsync(string barkod)
    {
        try
        {
            // With no ConfigureAwait, the code after the await resumes on the captured UI context,
            // where the controls may be updated.
            var response = await AppContext.Current.Api.GetClientIlacTarifOzellestirmeAsync(
                new ClientIlacTarifOzellestirmeGetRequest
                {
                    IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                    Barkod = barkod
                });

            if (!string.Equals(barkod, _selectedBarkod, StringComparison.Ordinal))
                return;

            // A failed call, an empty payload or no stored record leaves the form as it is.
            if (!response.Success || response.Data == null || !response.Data.HasKayit)
                return;

            var kayitliState = TarifOzellestirmeApiMapper.ToState(response.Data);
            _state.AcTok = kayitliState.AcTok;
            _state.TarifMetni = kayitliState.TarifMetni;
            _state.KaydetmeKapsami = kayitliState.KaydetmeKapsami;
            _state.IsSaved = kayitliState.IsSaved;

            // Only languages in the record are replaced; the other languages keep their current
            // text.
            SaveCurrentLanguage();
            foreach (var pair in kayitliState.DilMetinleri)
                _state.DilMetinleri[pair.Key] = pair.Value.Clone();

            // Reloads the current language's boxes from _state, so the text shown before the load
            // is replaced by the loaded text.
            LoadState();
            SyncLanguageFromIndex(LanguageSelector.SelectedIndex);
            UpdateOzellestirSectionVisibility();
        }
        catch
        {
            // Kayıtlı tarif yoksa / ağ yoksa yeni formu varsayılan değerlerle kullan
        }
    }

    /// <summary>
    /// Each radio is set from an equality test, so at most one per group is checked; the hint is
    /// set here even if no scope radio raises Checked.
    /// </summary>
    private void LoadState()
    {
        ProspektusOption.IsChecked = _state.AcTok == AcTokSecimi.Prospektus;
        AcOption.IsChecked = _state.AcTok == AcTokSecimi.Ac;
        TokOption.IsChecked = _state.AcTok == AcTokSecimi.Tok;
        AcVeyaTokOption.IsChecked = _state.AcTok == AcTokSecimi.AcVeyaTok;

        GallaRaOption.IsChecked = _state.TarifMetni == TarifMetniSecimi.GallaRa;
        OzellestirOption.IsChecked = _state.TarifMetni == TarifMetniSecimi.Ozellestir;

        LocalScopeOption.IsChecked = _state.KaydetmeKapsami == TarifKaydetmeKapsami.BuBilgisayar;
        PharmacyScopeOption.IsChecked = _state.KaydetmeKapsami == TarifKaydetmeKapsami.TumEczaneBilgisayarlari;

        UpdateScopeHint();
    }

    private AcTokSecimi GetAcTokSelection()
    {
        if (AcOption.IsChecked == true) return AcTokSecimi.Ac;
        if (TokOption.IsChecked == true) return AcTokSecimi.Tok;
        if (AcVeyaTokOption.IsChecked == true) return AcTokSecimi.AcVeyaTok;
        return AcTokSecimi.Prospektus;
    }

    private void TarifMetniOption_Checked(object sender, RoutedEventArgs e)
    {
        UpdateOzellestirSectionVisibility();
    }

    private void UpdateOzellestirSectionVisibility()
    {
        OzellestirSection.Visibility = OzellestirOption.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
    }

    private void LanguageSelector_SelectionChanged(object sender, RoutedEventArgs e)
    {
        // This must run before the switch, while the boxes still hold the old language's text.
        SaveCurrentLanguage();
        SyncLanguageFromIndex(LanguageSelector.SelectedIndex);
    }

    private void SyncLanguageFromIndex(int index)
    {
        var langOptions = TarifEtiketiEditorTokens.LanguageOptions;
        // An out-of-range index, such as -1 when nothing is selected, becomes 0, the first
        // language option.
        if (index < 0 || index >= langOptions.Length)
            index = 0;

        LoadLanguage(langOptions[index]);
    }

    private void SaveCurrentLanguage()
    {
        var values = GetLanguageValues(_currentLanguage);
        values.Endikasyon = EndikasyonInput.Text;
        values.KullanimTarifi = KullanimInput.Text;
        values.Uyari = UyariInput.Text;
        values.Uvh = UvhInput.Text;
    }

    private void LoadLanguage(string language)
    {
        _currentLanguage = language;
        var values = GetLanguageValues(language);

        EndikasyonInput.Text = values.Endikasyon;
        KullanimInput.Text = values.KullanimTarifi;
        UyariInput.Text = values.Uyari;
        UvhInput.Text = values.Uvh;

        UpdateFieldTitles();
    }

    private void UpdateFieldTitles()
    {
        EndikasyonInput.Title = $"{EndikasyonBaseTitle} ({_currentLanguage})";
        KullanimInput.Title = $"{KullanimBaseTitle} ({_currentLanguage})";
        UyariInput.Title = $"{UyariBaseTitle} ({_currentLanguage})";
        UvhInput.Title = $"{UvhBaseTitle} ({_currentLanguage})";
    }

    private TarifDilMetinleri GetLanguageValues(string language)
    {
        // Creates and stores an empty entry for a language not seen yet, so every language shown
        // or saved ends up in DilMetinleri.
        if (!_state.DilMetinleri.TryGetValue(language, out var values))
        {
            values = new TarifDilMetinleri();
            _state.DilMetinleri[language] = values;
        }

        return values;
    }

    private void ScopeOption_Checked(object sender, RoutedEventArgs e)
    {
        UpdateScopeHint();
    }

    private void UpdateScopeHint()
    {
        ScopeHintText.Text = PharmacyScopeOption.IsChecked == true
            ? "Seçtiğiniz ayarlar eczanenizin lisanslı bilgisayarlarında geçerli olacaktır."
            : "Seçtiğiniz ayarlar yalnızca bu cihazda geçerli olacaktır.";
    }
}
