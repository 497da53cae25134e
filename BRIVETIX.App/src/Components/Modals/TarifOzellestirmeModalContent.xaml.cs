/*
 * Edits one drug's meal timing, text source, four per-language text fields and save scope in a
 * working TarifOzellestirmeState. The caller supplies the drug name, and there is no search or
 * loading. The four text boxes show one language at a time, and their text is written back under
 * that language before the language changes and before BuildState returns the result.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Modals;

public partial class TarifOzellestirmeModalContent : UserControl
{
    private const string EndikasyonBaseTitle = "Etiketin Endikasyon Kısmına ne Yazılmasını istersiniz?";
    private const string KullanimBaseTitle = "İlacın kullanımına, tarif metnine ne yazılmasını istersiniz?";
    private const string UyariBaseTitle = "Etiketin Uyarı kısmına ne yazılmasını istersiniz?";
    private const string UvhBaseTitle = "U.V.H Bilgisi";
    /// <summary>
    /// Set from state.Clone() in the constructor; all edits are written to this object.
    /// </summary>
    private readonly TarifOzellestirmeState _state;
    /// <summary>
    /// Key the visible text belongs to; SaveCurrentLanguage writes under it.
    /// </summary>
    private string _currentLanguage = "TR";

    public TarifOzellestirmeModalContent(string drugName, TarifOzellestirmeState state)
    {
        InitializeComponent();
        DrugNameText.Text = string.IsNullOrWhiteSpace(drugName) ? "—" : drugName;
        _state = state.Clone();

        LocalScopeOption.Checked += ScopeOption_Checked;
        PharmacyScopeOption.Checked += ScopeOption_Checked;

        // Sets the radios first, then the boxes for the selected language, then section
        // visibility, which needs an explicit call because Checked fires only when a radio becomes
        // checked.
        LoadState();
        SyncLanguageFromIndex(LanguageSelector.SelectedIndex);
        UpdateOzellestirSectionVisibility();
    }

    public TarifOzellestirmeState BuildState()
    {
        // Without this write-back, the text being edited in the on-screen language would be lost
        // from the result.
        SaveCurrentLanguage();

        _state.AcTok = GetAcTokSelection();
        _state.TarifMetni = OzellestirOption.IsChecked == true
            ? TarifMetniSecimi.Ozellestir
            : TarifMetniSecimi.GallaRa;
        // Anything other than the pharmacy radio, including neither being checked, is stored as
        // BuBilgisayar.
        _state.KaydetmeKapsami = PharmacyScopeOption.IsChecked == true
            ? TarifKaydetmeKapsami.TumEczaneBilgisayarlari
            : TarifKaydetmeKapsami.BuBilgisayar;
        _state.IsSaved = true;
        return _state.Clone();
    }

    /// <summary>
    /// The equality tests leave at most one radio per group checked; an AcTok value that matches
    /// none leaves all four unchecked, and GetAcTokSelection then returns Prospektus.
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
        // Hidden fields keep their text, and BuildState still saves it.
        OzellestirSection.Visibility = OzellestirOption.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
    }

    private void LanguageSelector_SelectionChanged(object sender, RoutedEventArgs e)
    {
        // This must run before the switch, while the boxes still show the old language's text.
        SaveCurrentLanguage();
        SyncLanguageFromIndex(LanguageSelector.SelectedIndex);
    }

    private void SyncLanguageFromIndex(int index)
    {
        var langOptions = TarifEtiketiEditorTokens.LanguageOptions;
        // For example, index -1 (no selection) becomes 0, the first language option.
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

    /// <summary>
    /// Creates and stores an empty entry for a language not seen yet, so both save and load always
    /// get a writable object.
    /// </summary>
    private TarifDilMetinleri GetLanguageValues(string language)
    {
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
        // The hint depends only on the pharmacy radio, so it shows the local-only text when
        // neither radio is checked.
        ScopeHintText.Text = PharmacyScopeOption.IsChecked == true
            ? "Seçtiğiniz ayarlar eczanenizin lisanslı bilgisayarlarında geçerli olacaktır."
            : "Seçtiğiniz ayarlar yalnızca bu cihazda geçerli olacaktır.";
    }
}
