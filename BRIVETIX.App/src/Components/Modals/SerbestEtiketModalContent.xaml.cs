/*
 * Keeps a master list of free-text label records and a filtered view of it bound to the on-screen
 * list. Search, the select-all box and every action button end in ApplyFilter, which rebuilds the
 * view and refreshes the total, the select-all box and which buttons are enabled. Each record's
 * PropertyChanged is subscribed when it enters the master list and unsubscribed when it is
 * deleted, so ticking a record updates the buttons and the select-all box. Button enabling and the
 * actions count selections across all records, not only the visible ones. Opening only raises
 * OpenRequested for the host to handle.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Linq;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Modals;

/// <summary>
/// Serbest Etiket kayıt listesi modalı.
/// UI önce backend olmadan hazırlanır; işlemler yerel koleksiyonda gösterilir/mock modele yazılır.
/// </summary>
public partial class SerbestEtiketModalContent : UserControl
{
  /// <summary>
  /// Used both for the search comparison and for date stamps, so case-insensitive matching follows
  /// Turkish casing rules, e.g. "KIR" matches "Kırılır".
  /// </summary>
  private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");
  /// <summary>
  /// Master list; every record in it has Kayit_PropertyChanged attached.
  /// </summary>
  private readonly ObservableCollection<SerbestEtiketKayitModel> _allKayitlar = new();
  /// <summary>
  /// Subset of _allKayitlar shown by KayitItems, replaced wholesale by RebuildVisible.
  /// </summary>
  private readonly ObservableCollection<SerbestEtiketKayitModel> _visibleKayitlar = new();
  /// <summary>
  /// True while SyncSelectAllCheck writes IsChecked, so SelectAllCheck_Changed does not push that
  /// written value back onto every visible record.
  /// </summary>
  private bool _suppressSelectAllSync;

  /// <summary>
  /// Raised with EventArgs.Empty and no record; nothing here checks that a record is selected
  /// first.
  /// </summary>
  public event EventHandler? OpenRequested;

  public SerbestEtiketModalContent()
  {
    InitializeComponent();

    // Bound before loading so the filter fills the collection the list already displays.
    KayitItems.ItemsSource = _visibleKayitlar;
    LoadMockData();
    ApplyFilter();
    UpdateActionStates();
  }

  private void LoadMockData()
  {
    _allKayitlar.Clear();
    foreach (SerbestEtiketKayitModel kayit in CreateMockKayitlar())
    {
      // Attached before the record is listed so later selection toggles refresh buttons and the
      // select-all box.
      kayit.PropertyChanged += Kayit_PropertyChanged;
      _allKayitlar.Add(kayit);
    }
  }

  private static IReadOnlyList<SerbestEtiketKayitModel> CreateMockKayitlar() =>
    new[]
    {
      new SerbestEtiketKayitModel
      {
        Name = "Serbest Etiket Alanı",
        DateText = "Bugün, 14:30"
      },
      new SerbestEtiketKayitModel
      {
        Name = "Dikkat Kırılır",
        DateText = "16.04.2025",
        IsSelected = true
      },
      new SerbestEtiketKayitModel
      {
        Name = "Alıcı Ödemeli Kargo",
        DateText = "12.04.2025"
      },
      new SerbestEtiketKayitModel
      {
        Name = "Soğuk Zincir",
        DateText = "10.04.2025"
      }
    };

  private void Kayit_PropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    // Only selection changes matter here; name and date changes are followed by ApplyFilter in the
    // methods that make them.
    if (e.PropertyName != nameof(SerbestEtiketKayitModel.IsSelected))
      return;

    UpdateActionStates();
    SyncSelectAllCheck();
  }

  private void SearchInput_TextChanged(object sender, TextChangedEventArgs e)
  {
    SearchPlaceholder.Visibility = string.IsNullOrEmpty(SearchInput.Text)
      ? Visibility.Visible
      : Visibility.Collapsed;
    ApplyFilter();
  }

  private void ApplyFilter()
  {
    var filter = SearchInput.Text?.Trim() ?? string.Empty;
    // The search starts at three trimmed characters: "kı" still shows all four records, while
    // "kır" narrows to "Dikkat Kırılır".
    bool applySearch = filter.Length >= 3;
    var filtered = (applySearch
      ? _allKayitlar.Where(k =>
          TrCulture.CompareInfo.IndexOf(
            k.Name,
            filter,
            CompareOptions.IgnoreCase) >= 0)
      : _allKayitlar)
      .ToList();

    RebuildVisible(filtered);

    // The empty state appears only when a search is active and nothing matches; an empty list with
    // no search keeps the list visible.
    var hasNoMatch = applySearch && filtered.Count == 0;
    SearchEmptyHost.Visibility = hasNoMatch ? Visibility.Visible : Visibility.Collapsed;
    ListScroll.Visibility = hasNoMatch ? Visibility.Collapsed : Visibility.Visible;
    ListToolbarRow.Visibility = hasNoMatch ? Visibility.Collapsed : Visibility.Visible;

    UpdateTotalCount();
    SyncSelectAllCheck();
    UpdateActionStates();
  }

  private void RebuildVisible(IReadOnlyList<SerbestEtiketKayitModel> items)
  {
    _visibleKayitlar.Clear();
    foreach (SerbestEtiketKayitModel item in items)
      _visibleKayitlar.Add(item);
  }

  private void UpdateTotalCount()
  {
    // Counts every record, not the filtered ones, so it reads "Toplam 4 kayıt" even when the
    // search shows one.
    int totalCount = _allKayitlar.Count;

    TotalCountText.Text = $"Toplam {totalCount} kayıt";
  }

  private void UpdateActionStates()
  {
    // Records hidden by the search still count, and the delete and copy actions still act on them.
    int selectedCount = _allKayitlar.Count(k => k.IsSelected);

    UzerineYazButton.IsEnabled = selectedCount == 1;
    CopySelectedButton.IsEnabled = selectedCount >= 1;
    RenameSelectedButton.IsEnabled = selectedCount == 1;
    DeleteSelectedButton.IsEnabled = selectedCount >= 1;
  }

  private void SyncSelectAllCheck()
  {
    _suppressSelectAllSync = true;
    try
    {
      // Cleared explicitly because All over an empty list would return true.
      if (_visibleKayitlar.Count == 0)
      {
        SelectAllCheck.IsChecked = false;
        return;
      }

      SelectAllCheck.IsChecked = _visibleKayitlar.All(k => k.IsSelected);
    }
    finally
    {
      _suppressSelectAllSync = false;
    }
  }

  private void SelectAllCheck_Changed(object sender, RoutedEventArgs e)
  {
    if (_suppressSelectAllSync)
      return;

    // Only visible records change. Each assignment also runs SyncSelectAllCheck through
    // Kayit_PropertyChanged; the flag stops those intermediate writes from re-entering here, and
    // the last write leaves the box matching the result.
    bool select = SelectAllCheck.IsChecked == true;
    foreach (SerbestEtiketKayitModel item in _visibleKayitlar)
      item.IsSelected = select;

    UpdateActionStates();
  }

  private void YeniKayitButton_Click(object sender, RoutedEventArgs e)
  {
    string name = KayitAdiInput.Text?.Trim() ?? string.Empty;
    // Blank text and text equal to the input's placeholder are both rejected silently.
    if (string.IsNullOrWhiteSpace(name) ||
        string.Equals(name, KayitAdiInput.Placeholder, StringComparison.Ordinal))
      return;

    var newItem = new SerbestEtiketKayitModel
    {
      Name = name,
      DateText = FormatNow(),
      IsSelected = false
    };
    newItem.PropertyChanged += Kayit_PropertyChanged;
    // New records go to the top of the list.
    _allKayitlar.Insert(0, newItem);

    KayitAdiInput.Text = string.Empty;
    ApplyFilter();
  }

  private void UzerineYazButton_Click(object sender, RoutedEventArgs e)
  {
    var selected = _allKayitlar.Where(k => k.IsSelected).ToList();
    if (selected.Count != 1)
      return;

    string newName = KayitAdiInput.Text?.Trim() ?? string.Empty;
    if (string.IsNullOrWhiteSpace(newName) ||
        string.Equals(newName, KayitAdiInput.Placeholder, StringComparison.Ordinal))
      return;

    // Overwrites the single selected record's name and stamps the current time on it; the record
    // stays selected.
    selected[0].Name = newName;
    selected[0].DateText = FormatNow();
    ApplyFilter();
  }

  private void DeleteSelectedButton_Click(object sender, RoutedEventArgs e)
  {
    var selected = _allKayitlar.Where(k => k.IsSelected).ToList();
    if (selected.Count == 0)
      return;

    foreach (SerbestEtiketKayitModel item in selected)
    {
      item.PropertyChanged -= Kayit_PropertyChanged;
      _allKayitlar.Remove(item);
    }

    ApplyFilter();
  }

  private void CopySelectedButton_Click(object sender, RoutedEventArgs e)
  {
    var selected = _allKayitlar.Where(k => k.IsSelected).ToList();
    if (selected.Count == 0)
      return;

    // Iterates a snapshot because the loop inserts into _allKayitlar. Copying "Soğuk Zincir" gives
    // "Soğuk Zincir (Kopya)", and copying that again keeps the same name rather than stacking
    // suffixes.
    foreach (SerbestEtiketKayitModel item in selected.ToList())
    {
      var copy = new SerbestEtiketKayitModel
      {
        Name = item.Name.EndsWith(" (Kopya)", StringComparison.OrdinalIgnoreCase)
          ? item.Name
          : $"{item.Name} (Kopya)",
        DateText = FormatNow(),
        IsSelected = false
      };
      copy.PropertyChanged += Kayit_PropertyChanged;
      int insertAt = _allKayitlar.IndexOf(item);
      // Inserting at the original's index puts the copy directly above it.
      _allKayitlar.Insert(insertAt < 0 ? 0 : insertAt, copy);
      // The original is deselected, so no selection remains once copying is done.
      item.IsSelected = false;
    }

    ApplyFilter();
  }

  private void RenameSelectedButton_Click(object sender, RoutedEventArgs e)
  {
    var selected = _allKayitlar.Where(k => k.IsSelected).ToList();
    if (selected.Count != 1)
      return;

    string newName = KayitAdiInput.Text?.Trim() ?? string.Empty;
    if (string.IsNullOrWhiteSpace(newName) ||
        string.Equals(newName, KayitAdiInput.Placeholder, StringComparison.Ordinal))
    {
      // With no usable name typed, the current name is put into the box for editing and nothing is
      // renamed.
      KayitAdiInput.Text = selected[0].Name;
      return;
    }

    selected[0].Name = newName;
    selected[0].DateText = FormatNow();
    ApplyFilter();
  }

  private void OpenSelectedButton_Click(object sender, RoutedEventArgs e)
  {
    OpenRequested?.Invoke(this, EventArgs.Empty);
  }

  private void SearchEmptyState_ResetClick(object sender, RoutedEventArgs e)
  {
    SearchInput.Text = string.Empty;
    ApplyFilter();
  }

  /// <summary>
  /// Produces the same shape as stored dates, e.g. "16.04.2025, 14:30".
  /// </summary>
  private static string FormatNow() =>
    DateTime.Now.ToString("dd.MM.yyyy, HH:mm", TrCulture);
}
