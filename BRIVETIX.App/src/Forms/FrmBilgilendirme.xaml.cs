/*
 * Shows the announcement inbox: messages are loaded through BilgilendirmeService, each is wrapped
 * in a BilgilendirmeListItemVm, and a filtered view is bound to the list. The search text, a read
 * filter and a type filter are combined by GetFilteredItems. Every change to any of them goes
 * through ApplyFilters, which chooses between the list, the no-match panel and the empty panel,
 * then keeps or resets the selection. Selecting a message fills the detail pane. If the message
 * was unread, the service is told first, then the item, chip counts, list and app-wide badge are
 * refreshed in that order.
 */
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Bilgilendirme;
using BRIVETIX.Shared.Models.Responses;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRIVETIX.App.Forms
{
    public partial class FrmBilgilendirme : UserControl
    {
        private readonly BilgilendirmeService _service = new();
        /// <summary>
        /// Snapshot of view models built on each reload; filtering never changes it, but Okundu is
        /// flipped in place on these same instances when a message is read.
        /// </summary>
        private IReadOnlyList<BilgilendirmeListItemVm> _items = Array.Empty<BilgilendirmeListItemVm>();
        private string _searchText = string.Empty;
        /// <summary>
        /// Read axis: "all", "unread" or "read". It is independent of _typeFilter, and both apply
        /// together.
        /// </summary>
        private string _readFilter = "all";
        /// <summary>
        /// Type axis: "all", "genel", "bilgi", "uyari" or "kritik". "genel" matches on Kapsam, the
        /// others on Tur.
        /// </summary>
        private string _typeFilter = "all";

        public FrmBilgilendirme()
        {
            InitializeComponent();
            // Loaded can fire again whenever the control re-enters the visual tree, so the data is
            // reloaded each time.
            Loaded += async (_, _) => await ReloadAsync();
        }

        /// <summary>
        /// Passes through the service's own unread count; this control keeps no count of its own.
        /// </summary>
        public int OkunmamisSayisi => _service.OkunmamisSayisi;

        /// <summary>
        /// Rebuilds every view model from the service, so local Okundu changes are replaced by the
        /// service's state. Chip counts are refreshed before filtering so labels match the new
        /// items.
        /// </summary>
        public async Task ReloadAsync()
        {
            await _service.LoadAsync();
            _items = _service.Items.Select(x => new BilgilendirmeListItemVm(x)).ToList();
            UpdateFilterChipLabels();
            ApplyFilters(selectFirst: true);
        }

        /// <summary>
        /// Central refresh after any change to search, filters or read state; selectFirst is used
        /// only on reload.
        /// </summary>
        private void ApplyFilters(bool selectFirst)
        {
            var filtered = GetFilteredItems().ToList();
            var hasAnyItems = _items.Count > 0;
            var hasSearchOrFilters = !string.IsNullOrWhiteSpace(_searchText) ||
                                     _readFilter != "all" ||
                                     _typeFilter != "all";
            // A no-match panel needs data plus an active search or filter that excludes
            // everything. With 5 messages all read and the "unread" filter on, this is true. The
            // list is hidden and the detail pane shows its placeholder.
            var isSearchEmpty = hasAnyItems && hasSearchOrFilters && filtered.Count == 0;
            // Only true when the service returned nothing, and never true together with
            // isSearchEmpty, since that requires items.
            var isListEmpty = !hasAnyItems;

            SearchEmptyState.Visibility = isSearchEmpty
                ? Visibility.Visible
                : Visibility.Collapsed;
            EmptyListState.Visibility = isListEmpty
                ? Visibility.Visible
                : Visibility.Collapsed;
            MessageList.Visibility = isSearchEmpty || isListEmpty
                ? Visibility.Collapsed
                : Visibility.Visible;

            MessageList.ItemsSource = filtered;

            if (isSearchEmpty || isListEmpty)
            {
                ShowPlaceholder();
                return;
            }

            if (selectFirst)
            {
                MessageList.SelectedIndex = 0;
                return;
            }

            // Keeps the current message selected when it still passes the filters, matched by No
            // rather than by reference.
            var selected = MessageList.SelectedItem as BilgilendirmeListItemVm;
            if (selected != null && filtered.Any(x => x.No == selected.No))
                return;

            // Otherwise falls back to the first match. With the "unread" filter on, a message that
            // has just been read drops out here, so selection moves to the first remaining unread
            // message.
            MessageList.SelectedIndex = filtered.Count > 0 ? 0 : -1;
            if (MessageList.SelectedIndex < 0)
                ShowPlaceholder();
        }

        /// <summary>
        /// Applies the read filter, then the type filter, then the search, lazily. Callers
        /// materialise the result once.
        /// </summary>
        private IEnumerable<BilgilendirmeListItemVm> GetFilteredItems()
        {
            IEnumerable<BilgilendirmeListItemVm> query = _items;

            query = _readFilter switch
            {
                "unread" => query.Where(x => !x.Okundu),
                "read" => query.Where(x => x.Okundu),
                _ => query
            };

            query = _typeFilter switch
            {
                "genel" => query.Where(x => x.Kapsam == BilgilendirmeKapsam.Genel),
                "bilgi" => query.Where(x => x.Tur == BilgilendirmeTur.Bilgi),
                "uyari" => query.Where(x => x.Tur == BilgilendirmeTur.Uyari),
                "kritik" => query.Where(x => x.Tur == BilgilendirmeTur.Kritik),
                _ => query
            };

            if (!string.IsNullOrWhiteSpace(_searchText))
            {
                // Leading and trailing spaces are ignored, so "  uyarı " searches for "uyarı".
                var term = _searchText.Trim();
                // Searches the title, summary, preview, the raw HTML body and its plain-text form,
                // and both labels. A message matches if any one of them contains the term.
                query = query.Where(x =>
                    ContainsIgnoreCase(x.Baslik, term) ||
                    ContainsIgnoreCase(x.Ozet, term) ||
                    ContainsIgnoreCase(x.OzetPreview, term) ||
                    ContainsIgnoreCase(x.Icerik, term) ||
                    ContainsIgnoreCase(BRIVETIX.App.Helpers.BilgilendirmeHtmlHelper.ToPlainText(x.Icerik), term) ||
                    ContainsIgnoreCase(x.KapsamLabel, term) ||
                    ContainsIgnoreCase(x.TurLabel, term));
            }

            return query;
        }

        /// <summary>
        /// Null or empty values never match. Comparison follows the current UI culture, ignoring
        /// case.
        /// </summary>
        private static bool ContainsIgnoreCase(string value, string term)
        {
            return !string.IsNullOrEmpty(value) &&
                   value.Contains(term, StringComparison.CurrentCultureIgnoreCase);
        }

        private void SearchInput_SearchTextChanged(object sender, RoutedEventArgs e)
        {
            _searchText = SearchInput.SearchText;
            ApplyFilters(selectFirst: false);
        }

        /// <summary>
        /// Read chips set their value outright. Type chips toggle, so clicking the active one
        /// returns the type axis to "all". Any other chip, such as FilterAllChip, resets only the
        /// read axis and leaves the type filter as it is.
        /// </summary>
        private void FilterChip_Click(object sender, RoutedEventArgs e)
        {
            if (sender is not NotificationFilterChip chip)
                return;

            switch (chip.Name)
            {
                case "FilterUnreadChip":
                    _readFilter = "unread";
                    break;
                case "FilterReadChip":
                    _readFilter = "read";
                    break;
                case "FilterGenelChip":
                    _typeFilter = _typeFilter == "genel" ? "all" : "genel";
                    break;
                case "FilterBilgiChip":
                    _typeFilter = _typeFilter == "bilgi" ? "all" : "bilgi";
                    break;
                case "FilterUyariChip":
                    _typeFilter = _typeFilter == "uyari" ? "all" : "uyari";
                    break;
                case "FilterKritikChip":
                    _typeFilter = _typeFilter == "kritik" ? "all" : "kritik";
                    break;
                default:
                    _readFilter = "all";
                    break;
            }

            // Chip highlights are recomputed from the two filter fields rather than from the
            // clicked chip, so at most one chip per axis is active.
            UpdateFilterChipStates();
            ApplyFilters(selectFirst: false);
        }

        private void UpdateFilterChipStates()
        {
            FilterAllChip.IsActive = _readFilter == "all";
            FilterUnreadChip.IsActive = _readFilter == "unread";
            FilterReadChip.IsActive = _readFilter == "read";

            FilterGenelChip.IsActive = _typeFilter == "genel";
            FilterBilgiChip.IsActive = _typeFilter == "bilgi";
            FilterUyariChip.IsActive = _typeFilter == "uyari";
            FilterKritikChip.IsActive = _typeFilter == "kritik";
        }

        /// <summary>
        /// Clears search and both filters at once. The search box is cleared first so its text
        /// matches _searchText.
        /// </summary>
        private void SearchEmptyState_ResetClick(object sender, RoutedEventArgs e)
        {
            SearchInput.ClearSearch();
            _searchText = string.Empty;
            _readFilter = "all";
            _typeFilter = "all";
            UpdateFilterChipStates();
            ApplyFilters(selectFirst: false);
        }

        /// <summary>
        /// Counts cover all loaded items regardless of filters. With 3 unread, the label becomes "3
        /// Okunmamış"; with none, only the plain word is shown.
        /// </summary>
        private void UpdateFilterChipLabels()
        {
            var unreadCount = _items.Count(x => !x.Okundu);
            var readCount = _items.Count(x => x.Okundu);

            FilterUnreadChip.Label = unreadCount switch
            {
                0 => "Okunmamış",
                1 => "1 Okunmamış",
                _ => $"{unreadCount} Okunmamış"
            };

            FilterReadChip.Label = readCount switch
            {
                0 => "Okunmuş",
                1 => "1 Okunmuş",
                _ => $"{readCount} Okunmuş"
            };
        }

        private async void MessageList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reached when the selection is cleared, for example when filtering leaves nothing
            // selectable.
            if (MessageList.SelectedItem is not BilgilendirmeListItemVm selected)
            {
                ShowPlaceholder();
                return;
            }

            DetailEmptyState.Visibility = Visibility.Collapsed;
            DetailPanel.Visibility = Visibility.Visible;
            DetailTitle.Text = selected.Baslik ?? string.Empty;
            DetailOzet.Text = selected.Ozet ?? string.Empty;
            var showOzet = !string.IsNullOrWhiteSpace(selected.Ozet);
            DetailOzet.Visibility = showOzet ? Visibility.Visible : Visibility.Collapsed;
            DetailOzetCard.Visibility = showOzet ? Visibility.Visible : Visibility.Collapsed;
            DetailContent.SetHtml(selected.Icerik);
            // The detail view shows the full month name and the time in Turkish formatting, while
            // the list row uses the shorter DateLabel.
            DetailDate.Text = selected.OlusturmaTarihi.ToLocalTime()
                .ToString("dd MMMM yyyy HH:mm", CultureInfo.GetCultureInfo("tr-TR"));
            // Server-provided labels win; BilgilendirmeLabels is used only when a label is null.
            DetailKapsamText.Text = selected.KapsamLabel ?? BilgilendirmeLabels.Kapsam(selected.Kapsam);
            DetailTurText.Text = selected.TurLabel ?? BilgilendirmeLabels.Tur(selected.Tur);
            ApplyTurBadge(selected.Tur);
            ApplyKapsamBadge(selected.Kapsam);

            // The service call finishes before the local flag changes, so if it fails, the item
            // stays unread and no counts change. Setting Okundu raises change notifications that
            // hide the unread dot and un-bold the title.
            if (!selected.Okundu)
            {
                if (!await _service.MarkOkunduAsync(selected.No))
                    return;
                selected.Okundu = true;
                UpdateFilterChipLabels();
                ApplyFilters(selectFirst: false);
                await RefreshNotificationBadgeAsync();
            }
        }

        /// <summary>
        /// Does nothing if the app context is not initialised or has no badge callback.
        /// </summary>
        private async Task RefreshNotificationBadgeAsync()
        {
            if (AppContext.IsInitialized && AppContext.Current.RefreshNotificationBadgeAsync != null)
                await AppContext.Current.RefreshNotificationBadgeAsync();
        }

        /// <summary>
        /// Also clears the HTML viewer so no earlier body remains loaded behind the placeholder.
        /// </summary>
        private void ShowPlaceholder()
        {
            DetailPanel.Visibility = Visibility.Collapsed;
            DetailEmptyState.Visibility = Visibility.Visible;
            DetailContent.Clear();
        }

        /// <summary>
        /// Uyari and Kritik get their own colours; Bilgi and any other value share the default. New
        /// brushes are created on every selection.
        /// </summary>
        private void ApplyTurBadge(BilgilendirmeTur tur)
        {
            switch (tur)
            {
                case BilgilendirmeTur.Uyari:
                    TurBadge.Background = new SolidColorBrush(Color.FromRgb(254, 243, 199));
                    DetailTurText.Foreground = new SolidColorBrush(Color.FromRgb(180, 83, 9));
                    break;
                case BilgilendirmeTur.Kritik:
                    TurBadge.Background = new SolidColorBrush(Color.FromRgb(254, 226, 226));
                    DetailTurText.Foreground = new SolidColorBrush(Color.FromRgb(185, 28, 28));
                    break;
                default:
                    TurBadge.Background = new SolidColorBrush(Color.FromRgb(219, 234, 254));
                    DetailTurText.Foreground = new SolidColorBrush(Color.FromRgb(29, 78, 216));
                    break;
            }
        }

        /// <summary>
        /// Istemci and Firma get their own colours; Genel and any other value share the default.
        /// </summary>
        private void ApplyKapsamBadge(BilgilendirmeKapsam kapsam)
        {
            switch (kapsam)
            {
                case BilgilendirmeKapsam.Istemci:
                    KapsamBadge.Background = new SolidColorBrush(Color.FromRgb(237, 233, 254));
                    DetailKapsamText.Foreground = new SolidColorBrush(Color.FromRgb(109, 40, 217));
                    break;
                case BilgilendirmeKapsam.Firma:
                    KapsamBadge.Background = new SolidColorBrush(Color.FromRgb(207, 250, 254));
                    DetailKapsamText.Foreground = new SolidColorBrush(Color.FromRgb(14, 116, 144));
                    break;
                default:
                    KapsamBadge.Background = new SolidColorBrush(Color.FromRgb(224, 231, 255));
                    DetailKapsamText.Foreground = new SolidColorBrush(Color.FromRgb(55, 48, 163));
                    break;
            }
        }

        /// <summary>
        /// Row model for the list. Only Okundu can change after construction, so it alone raises
        /// PropertyChanged, along with the dot visibility derived from it. The colour and glyph
        /// properties are set once in the constructor, before any binding reads them.
        /// </summary>
        private sealed class BilgilendirmeListItemVm : System.ComponentModel.INotifyPropertyChanged
        {
            private bool _okundu;

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public BilgilendirmeListItemVm(ClientBilgilendirmeItemResponse source)
            {
                No = source.No;
                Kapsam = source.Kapsam;
                KapsamLabel = source.KapsamLabel;
                Baslik = source.Baslik;
                Ozet = source.Ozet;
                // The list shows a trimmed preview of at most 72 characters; Ozet keeps the full
                // text for the detail view and search.
                OzetPreview = Truncate(source.Ozet, maxLength: 72);
                Icerik = source.Icerik;
                Tur = source.Tur;
                TurLabel = source.TurLabel;
                OlusturmaTarihi = source.OlusturmaTarihi;
                _okundu = source.Okundu;
                DateLabel = source.OlusturmaTarihi.ToLocalTime()
                    .ToString("dd MMM yyyy", CultureInfo.GetCultureInfo("tr-TR"));
                ApplyTurVisuals(Tur);
                ApplyKapsamVisuals(Kapsam);
            }

            public int No { get; }
            public BilgilendirmeKapsam Kapsam { get; }
            public string KapsamLabel { get; }
            public string Baslik { get; }
            public string Ozet { get; }
            public string OzetPreview { get; }
            public string Icerik { get; }
            public BilgilendirmeTur Tur { get; }
            public string TurLabel { get; }
            public DateTime OlusturmaTarihi { get; }

            public bool Okundu
            {
                get => _okundu;
                set
                {
                    // Skips notifications when the value is unchanged, so setting true twice
                    // raises nothing.
                    if (_okundu == value)
                        return;

                    _okundu = value;
                    OnPropertyChanged(nameof(Okundu));
                    OnPropertyChanged(nameof(UnreadDotVisibility));
                }
            }

            public string DateLabel { get; }

            /// <summary>
            /// These defaults are always overwritten, since ApplyTurVisuals and ApplyKapsamVisuals
            /// each end in a default branch.
            /// </summary>
            public string TurIconGlyph { get; private set; } = "\uE715";
            public Brush TurIconBackground { get; private set; } = Brushes.White;
            public Brush TurIconForeground { get; private set; } = Brushes.Black;
            public Brush KapsamBadgeBackground { get; private set; } = Brushes.White;
            public Brush KapsamBadgeForeground { get; private set; } = Brushes.Black;
            public Brush TurBadgeBackground { get; private set; } = Brushes.White;
            public Brush TurBadgeForeground { get; private set; } = Brushes.Black;

            /// <summary>
            /// Collapsed when the summary is blank, because Truncate returns null in that case.
            /// </summary>
            public Visibility OzetVisibility =>
                string.IsNullOrWhiteSpace(OzetPreview) ? Visibility.Collapsed : Visibility.Visible;

            public Visibility UnreadDotVisibility =>
                Okundu ? Visibility.Collapsed : Visibility.Visible;

            /// <summary>
            /// Blank input returns null. Longer text keeps maxLength − 1 characters plus an
            /// ellipsis: a 100-character summary becomes 71 characters plus "…", 72 in total.
            /// </summary>
            private static string Truncate(string value, int maxLength)
            {
                if (string.IsNullOrWhiteSpace(value))
                    return null;

                var trimmed = value.Trim();
                return trimmed.Length <= maxLength
                    ? trimmed
                    : trimmed.Substring(0, maxLength - 1) + "…";
            }

            private void ApplyTurVisuals(BilgilendirmeTur tur)
            {
                switch (tur)
                {
                    case BilgilendirmeTur.Uyari:
                        TurIconGlyph = "\uE7BA";
                        TurIconBackground = CreateBrush("#FEF3C7");
                        TurIconForeground = CreateBrush("#B45309");
                        TurBadgeBackground = CreateBrush("#FEF3C7");
                        TurBadgeForeground = CreateBrush("#B45309");
                        break;
                    case BilgilendirmeTur.Kritik:
                        TurIconGlyph = "\uE783";
                        TurIconBackground = CreateBrush("#FEE2E2");
                        TurIconForeground = CreateBrush("#B91C1C");
                        TurBadgeBackground = CreateBrush("#FEE2E2");
                        TurBadgeForeground = CreateBrush("#B91C1C");
                        break;
                    default:
                        TurIconGlyph = "\uE715";
                        TurIconBackground = CreateBrush("#DBEAFE");
                        TurIconForeground = CreateBrush("#1D4ED8");
                        TurBadgeBackground = CreateBrush("#DBEAFE");
                        TurBadgeForeground = CreateBrush("#1D4ED8");
                        break;
                }
            }

            private void ApplyKapsamVisuals(BilgilendirmeKapsam kapsam)
            {
                switch (kapsam)
                {
                    case BilgilendirmeKapsam.Istemci:
                        KapsamBadgeBackground = CreateBrush("#EDE9FE");
                        KapsamBadgeForeground = CreateBrush("#6D28D9");
                        break;
                    case BilgilendirmeKapsam.Firma:
                        KapsamBadgeBackground = CreateBrush("#CFFAFE");
                        KapsamBadgeForeground = CreateBrush("#0E7490");
                        break;
                    default:
                        KapsamBadgeBackground = CreateBrush("#E0E7FF");
                        KapsamBadgeForeground = CreateBrush("#3730A3");
                        break;
                }
            }

            /// <summary>
            /// Parses a "#RRGGBB" string with WPF's ColorConverter and wraps the result in a new
            /// brush.
            /// </summary>
            private static System.Windows.Media.SolidColorBrush CreateBrush(string hex)
            {
                return new System.Windows.Media.SolidColorBrush(
                    (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(hex));
            }

            /// <summary>
            /// Callers pass names explicitly, since the notifications are raised from the Okundu
            /// setter for two different properties.
            /// </summary>
            private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
            {
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
