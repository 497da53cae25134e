/*
 * Edits a clone of the state passed in, so the caller's object stays unchanged and edits reach the
 * caller only through BuildState, which returns a second clone. The four text inputs show one
 * language at a time. Switching languages first writes the inputs back into the current language's
 * entry and then loads the new one, creating entries as needed. Radio options for meal timing,
 * text source and save scope are set from the state when the dialog opens and read back in
 * BuildState.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Modals;

/// <summary>
/// Sizin Tarif Düzenle / Özelleştirme modal içeriği.
/// </summary>
public partial class SizinTarifDuzenleOzellestirmeModalContent : UserControl
{
  private readonly TarifOzellestirmeState _state;
  /// <summary>
  /// Key that SaveCurrentLanguage writes under; it is changed only in LoadLanguage, after which the
  /// inputs hold that language's texts.
  /// </summary>
  private string _currentLanguage = "TR";

  /// <summary>
  /// UpdateFieldTitles appends the language code, e.g. "U.V.H Bilgisi (TR)".
  /// </summary>
  private const string EndikasyonBaseTitle = "Etiketin Endikasyon Kısmına ne Yazılmasını istersiniz?";
  private const string KullanimBaseTitle = "İlacın kullanımına, tarif metnine ne yazılmasını istersiniz?";
  private const string UyariBaseTitle = "Etiketin Uyarı kısmına ne yazılmasını istersiniz?";
  private const string UvhBaseTitle = "U.V.H Bilgisi";

  public SizinTarifDuzenleOzellestirmeModalContent(
    string drugName,
    TarifOzellestirmeState state,
    string? preferredLanguage = null)
  {
    InitializeComponent();

    DrugNameText.Text = string.IsNullOrWhiteSpace(drugName) ? "—" : drugName;
    _state = state.Clone();

    // LoadState also calls UpdateScopeHint directly, so the hint is right whether or not these
    // handlers fire during loading.
    LocalScopeOption.Checked += ScopeOption_Checked;
    PharmacyScopeOption.Checked += ScopeOption_Checked;

    LoadState();
    if (!string.IsNullOrWhiteSpace(preferredLanguage))
    {
      // A preferred language not among the options leaves the selector's index unchanged.
      int index = Array.IndexOf(TarifEtiketiEditorTokens.LanguageOptions, preferredLanguage);
      if (index >= 0)
        LanguageSelector.SelectedIndex = index;
    }
    // Loads the inputs for whichever index is now selected.
    SyncLanguageFromIndex(LanguageSelector.SelectedIndex);
    UpdateOzellestirSectionVisibility();
  }

  public TarifOzellestirmeState BuildState()
  {
    // Flushes the visible texts first; without this, edits to the language on screen would be
    // missing from the result.
    SaveCurrentLanguage();

    _state.AcTok = GetAcTokSelection();
    _state.TarifMetni = OzellestirOption.IsChecked == true
      ? TarifMetniSecimi.Ozellestir
      : TarifMetniSecimi.GallaRa;
    _state.KaydetmeKapsami = PharmacyScopeOption.IsChecked == true
      ? TarifKaydetmeKapsami.TumEczaneBilgisayarlari
      : TarifKaydetmeKapsami.BuBilgisayar;
    // Set on the working state before cloning, so the returned copy carries it; each call returns
    // an independent clone.
    _state.IsSaved = true;

    return _state.Clone();
  }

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
    // Checked in this order, with Prospektus as the result when none of the other three is
    // checked, including when nothing is checked.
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
    OzellestirSection.Visibility = OzellestirOption.IsChecked == true
      ? Visibility.Visible
      : Visibility.Collapsed;
  }

  private void LanguageSelector_SelectionChanged(object sender, RoutedEventArgs e)
  {
    SaveCurrentLanguage();
    SyncLanguageFromIndex(LanguageSelector.SelectedIndex);
  }

  private void SyncLanguageFromIndex(int index)
  {
    string[] options = TarifEtiketiEditorTokens.LanguageOptions;
    // Out-of-range indexes, including -1 for no selection, fall back to the first language.
    if (index < 0 || index >= options.Length)
      index = 0;
    LoadLanguage(options[index]);
  }

  private void SaveCurrentLanguage()
  {
    TarifDilMetinleri values = GetLanguageValues(_currentLanguage);
    values.Endikasyon = EndikasyonInput.Text;
    values.KullanimTarifi = KullanimInput.Text;
    values.Uyari = UyariInput.Text;
    values.Uvh = UvhInput.Text;
  }

  private void LoadLanguage(string language)
  {
    _currentLanguage = language;
    TarifDilMetinleri values = GetLanguageValues(language);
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
    // A missing language entry is created and stored, so later saves and loads for that language
    // share the same object.
    if (!_state.DilMetinleri.TryGetValue(language, out TarifDilMetinleri? values))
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
    // Only the pharmacy option shows the all-computers hint; any other state, including neither
    // option checked, shows the this-device hint.
    ScopeHintText.Text = PharmacyScopeOption.IsChecked == true
      ? "Seçtiğiniz ayarlar eczanenizin lisanslı bilgisayarlarında geçerli olacaktır."
      : "Seçtiğiniz ayarlar yalnızca bu cihazda geçerli olacaktır.";
  }
}
