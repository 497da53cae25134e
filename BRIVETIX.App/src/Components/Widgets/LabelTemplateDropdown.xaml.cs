/*
 * Builds and drives a single dropdown that works in one of two modes: a flat list with one active
 * id, or a grouped view with tabs that each keep their own active id. The public Bind and Set
 * methods only store lists and ids, then call Rebuild to regenerate the popup's tab and item
 * visuals in code and SyncHeader to refresh the header's title, preview and kind badge. Clicks on
 * items, tabs or the clear entry update the stored ids, then call SyncHeader and Rebuild the same
 * way. Events are raised only from those clicks, never from the Bind or Set methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class LabelTemplateDropdown : UserControl
    {
        /// <summary>
        /// Raised only in flat mode, after a card click, once the new id is stored and the header
        /// and list are redrawn.
        /// </summary>
        public event EventHandler<LabelDesignSelectableTemplate>? TemplateSelected;
        /// <summary>
        /// Raised only in grouped mode, when an item or the Fiyat clear entry is clicked; the args
        /// carry all four current ids, not just the one that changed.
        /// </summary>
        public event EventHandler<LabelTripleTemplateSelectionEventArgs>? TripleTemplateSelectionChanged;

        /// <summary>
        /// In grouped mode this reports the Tarif id, matching SetActiveTemplateId, which writes
        /// the Tarif slot when grouped.
        /// </summary>
        public string? ActiveTemplateId => _mode == Mode.Grouped ? _activeTarifId : _activeId;
        public string? ActiveTarifId => _activeTarifId;
        public string? ActiveUvhId => _activeUvhId;
        public string? ActiveFiyatId => _activeFiyatId;
        public string? ActiveSerbestId => _activeSerbestId;

        /// <summary>
        /// Passes straight through to the header TextBlock, whose CharacterEllipsis trimming takes
        /// effect once a width limit is set.
        /// </summary>
        public double HeaderTitleMaxWidth
        {
            get => TitleText.MaxWidth;
            set => TitleText.MaxWidth = value;
        }

        /// <summary>
        /// Flat-mode list; the four lists below are used only in grouped mode, and all five start
        /// empty so counts and loops never see null.
        /// </summary>
        private IReadOnlyList<LabelDesignSelectableTemplate> _templates = Array.Empty<LabelDesignSelectableTemplate>();
        private IReadOnlyList<LabelDesignSelectableTemplate> _tarifTemplates = Array.Empty<LabelDesignSelectableTemplate>();
        private IReadOnlyList<LabelDesignSelectableTemplate> _uvhTemplates = Array.Empty<LabelDesignSelectableTemplate>();
        private IReadOnlyList<LabelDesignSelectableTemplate> _fiyatTemplates = Array.Empty<LabelDesignSelectableTemplate>();
        private IReadOnlyList<LabelDesignSelectableTemplate> _serbestTemplates = Array.Empty<LabelDesignSelectableTemplate>();
        /// <summary>
        /// Chooses which list and id Rebuild and SyncHeader read; each Bind method sets it, and the
        /// Set methods never change it.
        /// </summary>
        private Mode _mode = Mode.Flat;
        /// <summary>
        /// Persists across Bind calls, so a rebind keeps the user's current tab unless the Serbest
        /// tab would disappear.
        /// </summary>
        private GroupTab _activeGroupTab = GroupTab.Tarif;
        /// <summary>
        /// Flat-mode selection; ids are matched with ordinal comparison, so case must match
        /// exactly.
        /// </summary>
        private string? _activeId;
        /// <summary>
        /// Grouped-mode selections, one per tab; null or whitespace counts as no selection for the
        /// tab dot and the Fiyat clear entry.
        /// </summary>
        private string? _activeTarifId;
        private string? _activeUvhId;
        private string? _activeFiyatId;
        private string? _activeSerbestId;

        private enum Mode
        {
            Flat,
            Grouped,
        }

        private enum GroupTab
        {
            Tarif,
            Uvh,
            Fiyat,
            Serbest,
        }

        public LabelTemplateDropdown()
        {
            InitializeComponent();
            // Attached once here to the always-present header border, not to the cards and tabs
            // that Rebuild recreates.
            Components.Buttons.LabelToolbarHoverHelper.Attach(HitBorder);
        }

        /// <summary>Düz şablon listesi.</summary>
        public void BindTemplates(
            IReadOnlyList<LabelDesignSelectableTemplate> templates,
            string? activeId)
        {
            // Switches to flat mode; a null list is replaced by an empty one, so the popup shows
            // the empty hint instead of failing.
            _mode = Mode.Flat;
            _templates = templates ?? Array.Empty<LabelDesignSelectableTemplate>();
            _activeId = activeId;
            Rebuild();
            SyncHeader();
        }

        /// <summary>Tarif, U.V.H, Fiyat ve Serbest sekmeli dropdown.</summary>
        public void BindGroupedTemplates(
            IReadOnlyList<LabelDesignSelectableTemplate> tarif,
            IReadOnlyList<LabelDesignSelectableTemplate> uvh,
            IReadOnlyList<LabelDesignSelectableTemplate> fiyat,
            string? aktifTarifId,
            string? aktifUvhId,
            string? aktifFiyatId,
            IReadOnlyList<LabelDesignSelectableTemplate>? serbest = null,
            string? aktifSerbestId = null)
        {
            // Switches to grouped mode and replaces all four lists and ids at once; ids that match
            // no template simply leave that group unmarked and out of the header title.
            _mode = Mode.Grouped;
            _tarifTemplates = tarif ?? Array.Empty<LabelDesignSelectableTemplate>();
            _uvhTemplates = uvh ?? Array.Empty<LabelDesignSelectableTemplate>();
            _fiyatTemplates = fiyat ?? Array.Empty<LabelDesignSelectableTemplate>();
            _serbestTemplates = serbest ?? Array.Empty<LabelDesignSelectableTemplate>();
            _activeTarifId = aktifTarifId;
            _activeUvhId = aktifUvhId;
            _activeFiyatId = aktifFiyatId;
            _activeSerbestId = aktifSerbestId;
            // The Serbest tab is drawn only when Serbest templates exist, so a remembered Serbest
            // tab would otherwise point at a hidden tab; it falls back to Tarif.
            if (_activeGroupTab == GroupTab.Serbest && _serbestTemplates.Count == 0)
                _activeGroupTab = GroupTab.Tarif;
            Rebuild();
            SyncHeader();
        }

        /// <summary>
        /// Sets one id without raising any event; in grouped mode only the Tarif slot is written,
        /// and the other three are untouched.
        /// </summary>
        public void SetActiveTemplateId(string? id)
        {
            if (_mode == Mode.Grouped)
                _activeTarifId = id;
            else
                _activeId = id;
            Rebuild();
            SyncHeader();
        }

        /// <summary>
        /// Sets the ids programmatically without raising TripleTemplateSelectionChanged, so callers
        /// can sync state without echo events.
        /// </summary>
        public void SetActiveTripleIds(string? tarifId, string? uvhId, string? fiyatId, string? serbestId = null)
        {
            _activeTarifId = tarifId;
            _activeUvhId = uvhId;
            _activeFiyatId = fiyatId;
            // A null Serbest id is applied only when Serbest templates exist; e.g. with an empty
            // Serbest list, SetActiveTripleIds(a, b, c) keeps whatever Serbest id was already
            // stored.
            if (serbestId != null || _serbestTemplates.Count > 0)
                _activeSerbestId = serbestId;
            Rebuild();
            SyncHeader();
        }

        /// <summary>
        /// Rebuilds before opening so cards and previews reflect the latest bound lists and ids.
        /// </summary>
        private void HitBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Rebuild();
            MenuPopup.IsOpen = true;
        }

        /// <summary>
        /// Regenerates every visual in the popup from the stored state; it is called after every
        /// state change, so cards never keep stale active styling.
        /// </summary>
        private void Rebuild()
        {
            // Both containers are cleared first because each call adds fresh children; without
            // this, items and tabs would pile up on every rebuild.
            ItemsHost.Children.Clear();
            GroupTabsRow.Children.Clear();

            // Flat mode shows no tabs and ends early; the grouped path below never runs for it.
            if (_mode == Mode.Flat)
            {
                GroupTabsHost.Visibility = Visibility.Collapsed;
                PopupTitle.Text = "Şablonlar";
                EmptyHint.Text = "Henüz şablon yok. Hazır Şablonlar’dan oluşturup kaydedin.";
                EmptyHint.Visibility = _templates.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
                foreach (var template in _templates)
                {
                    var isActive = string.Equals(template.Id, _activeId, StringComparison.Ordinal);
                    // The handler stores the id, closes the popup, then syncs the header and
                    // rebuilds before raising the event, so handlers reading ActiveTemplateId see
                    // the new value.
                    ItemsHost.Children.Add(CreateItem(template, isActive, () =>
                    {
                        _activeId = template.Id;
                        MenuPopup.IsOpen = false;
                        SyncHeader();
                        Rebuild();
                        TemplateSelected?.Invoke(this, template);
                    }));
                }
                return;
            }

            GroupTabsHost.Visibility = Visibility.Visible;
            RebuildGroupTabs();

            // All tab-specific choices come from one lookup, so the title, list, active id, event
            // key and clear entry always agree for the current tab.
            var (tabLabel, templates, activeId, changedKey, allowClear) = ResolveActiveGroup();
            PopupTitle.Text = $"{tabLabel} şablonları";
            // Counts every group, not just the current tab, to pick between the
            // no-templates-at-all text and the this-tab-is-empty text.
            var hasAny = _tarifTemplates.Count + _uvhTemplates.Count + _fiyatTemplates.Count + _serbestTemplates.Count > 0;
            // The Fiyat tab never shows the hint because its clear entry is always listed; e.g. an
            // empty Fiyat list still shows one clickable row.
            EmptyHint.Visibility = templates.Count == 0 && !allowClear ? Visibility.Visible : Visibility.Collapsed;
            if (!hasAny)
                EmptyHint.Text = "Henüz şablon yok. Hazır Şablonlar’dan oluşturup kaydedin.";
            else if (templates.Count == 0 && !allowClear)
            {
                EmptyHint.Text = $"Bu sekmede henüz {tabLabel} şablonu yok.";
                EmptyHint.Visibility = Visibility.Visible;
            }

            // Only the Fiyat tab allows clearing, and the clear entry goes first, above the
            // templates.
            if (allowClear)
                ItemsHost.Children.Add(CreateClearFiyatItem());

            foreach (var template in templates)
            {
                var isActive = string.Equals(template.Id, activeId, StringComparison.Ordinal);
                ItemsHost.Children.Add(CreateItem(template, isActive, () =>
                {
                    // The tab is read when the card is clicked, not when it is built; each Rebuild
                    // recreates the cards, so the two agree.
                    switch (_activeGroupTab)
                    {
                        case GroupTab.Tarif:
                            _activeTarifId = template.Id;
                            break;
                        case GroupTab.Uvh:
                            _activeUvhId = template.Id;
                            break;
                        case GroupTab.Fiyat:
                            _activeFiyatId = template.Id;
                            break;
                        case GroupTab.Serbest:
                            _activeSerbestId = template.Id;
                            break;
                    }
                    // Unlike flat mode the popup stays open here, so the user can switch tabs and
                    // pick for other groups before it closes.
                    SyncHeader();
                    Rebuild();
                    // The key comes from the tab resolved when the cards were built, e.g. "uvh"
                    // for a U.V.H card, so listeners know which group changed.
                    RaiseTriple(changedKey);
                }));
            }
        }

        /// <summary>
        /// Returns the label, list, active id, event key and clear flag for the current tab; any
        /// value outside the three named cases falls back to Tarif.
        /// </summary>
        private (string tabLabel, IReadOnlyList<LabelDesignSelectableTemplate> templates, string? activeId, string changedKey, bool allowClear)
            ResolveActiveGroup()
        {
            switch (_activeGroupTab)
            {
                case GroupTab.Uvh:
                    return ("U.V.H", _uvhTemplates, _activeUvhId, "uvh", false);
                case GroupTab.Fiyat:
                    return ("Fiyat", _fiyatTemplates, _activeFiyatId, "fiyat", true);
                case GroupTab.Serbest:
                    return ("Serbest", _serbestTemplates, _activeSerbestId, "serbest", false);
                default:
                    return ("Tarif", _tarifTemplates, _activeTarifId, "tarif", false);
            }
        }

        /// <summary>
        /// Rebuilds the tab strip, adding a blue dot to each tab whose group has a non-blank id.
        /// </summary>
        private void RebuildGroupTabs()
        {
            GroupTabsRow.Children.Clear();
            GroupTabsRow.Children.Add(CreateGroupTab(GroupTab.Tarif, "Tarif", !string.IsNullOrWhiteSpace(_activeTarifId)));
            GroupTabsRow.Children.Add(CreateGroupTab(GroupTab.Uvh, "U.V.H", !string.IsNullOrWhiteSpace(_activeUvhId)));
            GroupTabsRow.Children.Add(CreateGroupTab(GroupTab.Fiyat, "Fiyat", !string.IsNullOrWhiteSpace(_activeFiyatId)));
            // Serbest appears only when it has templates, so the strip has three or four tabs.
            if (_serbestTemplates.Count > 0)
                GroupTabsRow.Children.Add(CreateGroupTab(GroupTab.Serbest, "Serbest", !string.IsNullOrWhiteSpace(_activeSerbestId)));
            var tabCount = GroupTabsRow.Children.Count;
            // Columns track the tab count, e.g. four columns with Serbest and three without, so
            // the tabs share the width equally; the minimum of one avoids a zero-column grid.
            GroupTabsRow.Columns = Math.Max(1, tabCount);
            GroupTabsRow.Rows = 1;
        }

        /// <summary>
        /// The active tab gets a white background, a border, a shadow and heavier text, while
        /// inactive tabs stay transparent on the strip's grey background.
        /// </summary>
        private Border CreateGroupTab(GroupTab tab, string label, bool hasSelection)
        {
            var isActive = _activeGroupTab == tab;
            var host = new Border
            {
                Margin = new Thickness(1),
                Padding = new Thickness(8, 7, 8, 7),
                CornerRadius = new CornerRadius(8),
                Cursor = Cursors.Hand,
                Background = isActive ? Brushes.White : Brushes.Transparent,
                BorderBrush = isActive
                    ? new SolidColorBrush(Color.FromRgb(226, 232, 240))
                    : Brushes.Transparent,
                BorderThickness = new Thickness(isActive ? 1 : 0),
                Tag = tab,
            };
            // The shadow is added only to the active tab, which makes it look raised against the
            // strip.
            if (isActive)
                host.Effect = new DropShadowEffect
                {
                    BlurRadius = 8,
                    ShadowDepth = 1,
                    Opacity = 0.08,
                    Direction = 270,
                    Color = System.Windows.Media.Colors.Black,
                };

            var stack = new System.Windows.Controls.StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            };
            stack.Children.Add(new TextBlock
            {
                Text = label,
                FontFamily = new System.Windows.Media.FontFamily("Inter"),
                FontSize = 12,
                FontWeight = isActive ? FontWeights.SemiBold : FontWeights.Medium,
                Foreground = isActive
                    ? new SolidColorBrush(Color.FromRgb(15, 23, 42))
                    : new SolidColorBrush(Color.FromRgb(100, 116, 139)),
                VerticalAlignment = VerticalAlignment.Center,
            });
            // The dot shows that the group has a stored id, even when that id matches no template
            // in the list.
            if (hasSelection)
            {
                stack.Children.Add(new Border
                {
                    Width = 6,
                    Height = 6,
                    Margin = new Thickness(6, 0, 0, 0),
                    CornerRadius = new CornerRadius(3),
                    Background = new SolidColorBrush(Color.FromRgb(37, 99, 235)),
                    VerticalAlignment = VerticalAlignment.Center,
                });
            }

            host.Child = stack;
            // Clicking the tab that is already current does nothing; otherwise only the tab
            // changes and Rebuild redraws, with no event raised.
            host.MouseLeftButtonUp += (_, e) =>
            {
                // Marked handled so the click stops bubbling from the tab to the elements that
                // contain it.
                e.Handled = true;
                if (_activeGroupTab == tab)
                    return;
                _activeGroupTab = tab;
                Rebuild();
            };
            return host;
        }

        /// <summary>
        /// Builds the Fiyat clear row, styled like an item card and drawn as selected when no Fiyat
        /// template is chosen.
        /// </summary>
        private Border CreateClearFiyatItem()
        {
            // Blank counts as cleared too, so an id of only spaces also shows this row as active.
            var isActive = string.IsNullOrWhiteSpace(_activeFiyatId);
            var host = new Border
            {
                Margin = new Thickness(0, 0, 0, 6),
                Padding = new Thickness(10, 8, 10, 8),
                CornerRadius = new CornerRadius(10),
                Cursor = Cursors.Hand,
                Background = isActive
                    ? new SolidColorBrush(Color.FromRgb(239, 246, 255))
                    : Brushes.White,
                BorderBrush = isActive
                    ? new SolidColorBrush(Color.FromRgb(191, 219, 254))
                    : new SolidColorBrush(Color.FromRgb(226, 232, 240)),
                BorderThickness = new Thickness(1),
            };

            host.Child = new TextBlock
            {
                Text = "Fiyat şablonunu temizle",
                FontFamily = new System.Windows.Media.FontFamily("Inter"),
                FontSize = 12,
                FontWeight = FontWeights.Medium,
                Foreground = new SolidColorBrush(Color.FromRgb(51, 65, 85)),
                VerticalAlignment = VerticalAlignment.Center,
            };

            // Clearing sets the id to null, so the Fiyat tab dot and the header's Fiyat name both
            // disappear after the redraw.
            host.MouseLeftButtonUp += (_, _) =>
            {
                _activeFiyatId = null;
                SyncHeader();
                Rebuild();
                // Uses its own "fiyat-clear" key, distinct from "fiyat", so listeners can tell a
                // removal from a new selection.
                RaiseTriple("fiyat-clear");
            };

            return host;
        }

        /// <summary>
        /// Sends a snapshot of all four stored ids plus the group key, so a listener can apply the
        /// full set without querying the control.
        /// </summary>
        private void RaiseTriple(string changedGroup)
        {
            TripleTemplateSelectionChanged?.Invoke(this, new LabelTripleTemplateSelectionEventArgs
            {
                TarifId = _activeTarifId,
                UvhId = _activeUvhId,
                FiyatId = _activeFiyatId,
                SerbestId = _activeSerbestId,
                ChangedGroup = changedGroup,
            });
        }

        /// <summary>
        /// Builds one template card with three columns: preview, name with badges and description,
        /// and an optional Aktif badge; the card calls onSelect when clicked.
        /// </summary>
        private Border CreateItem(LabelDesignSelectableTemplate template, bool isActive, Action onSelect)
        {
            var card = new Border
            {
                Margin = new Thickness(0, 0, 0, 6),
                Padding = new Thickness(10, 8, 10, 8),
                CornerRadius = new CornerRadius(10),
                Cursor = Cursors.Hand,
                Background = isActive
                    ? new SolidColorBrush(Color.FromRgb(239, 246, 255))
                    : Brushes.White,
                BorderBrush = isActive
                    ? new SolidColorBrush(Color.FromRgb(191, 219, 254))
                    : new SolidColorBrush(Color.FromRgb(226, 232, 240)),
                BorderThickness = new Thickness(1),
                Tag = template.Id,
            };

            var row = new Grid();
            // The fixed 56-unit first column holds the 48-unit preview with room to spare, and the
            // auto third column takes space only when the Aktif badge exists.
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(56) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var previewHost = new Border
            {
                Width = 48,
                Height = 32,
                CornerRadius = new CornerRadius(6),
                BorderBrush = new SolidColorBrush(Color.FromRgb(226, 232, 240)),
                BorderThickness = new Thickness(1),
                Background = new SolidColorBrush(Color.FromRgb(248, 250, 252)),
                ClipToBounds = true,
                VerticalAlignment = VerticalAlignment.Top,
            };
            // When no image source can be produced from the template's preview data, the card
            // shows a small placeholder text in its place.
            var previewSource = Helpers.LabelDesignPreviewRenderer.FromBase64(template.EnsurePreviewBase64());
            if (previewSource != null)
            {
                previewHost.Child = new System.Windows.Controls.Image
                {
                    Source = previewSource,
                    Stretch = System.Windows.Media.Stretch.Uniform,
                };
            }
            else
            {
                previewHost.Child = new TextBlock
                {
                    Text = "Önizleme",
                    FontSize = 8,
                    Foreground = new SolidColorBrush(Color.FromRgb(148, 163, 184)),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                };
            }
            Grid.SetColumn(previewHost, 0);
            row.Children.Add(previewHost);

            var textStack = new System.Windows.Controls.StackPanel
            {
                Margin = new Thickness(10, 0, 8, 0),
                VerticalAlignment = VerticalAlignment.Center,
            };
            var namePanel = new System.Windows.Controls.StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
            };
            namePanel.Children.Add(new TextBlock
            {
                Text = template.Name,
                FontFamily = new System.Windows.Media.FontFamily("Inter"),
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = new SolidColorBrush(Color.FromRgb(15, 23, 42)),
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 120,
                VerticalAlignment = VerticalAlignment.Center,
            });
            // The kind badge depends only on IsSystem and appears on every card, while the size
            // badge further on appears only for a non-blank SizeLabel.
            var kindBadge = Helpers.LabelDesignTemplateKindBadge.Create(template.IsSystem, compact: true);
            kindBadge.Margin = new Thickness(6, 0, 0, 0);
            kindBadge.HorizontalAlignment = HorizontalAlignment.Left;
            kindBadge.VerticalAlignment = VerticalAlignment.Center;
            namePanel.Children.Add(kindBadge);
            // A whitespace-only size label yields null and no badge; otherwise it is trimmed, e.g.
            // " 40x30 " shows as "40x30".
            var dimensionLabel = string.IsNullOrWhiteSpace(template.SizeLabel)
                ? null
                : template.SizeLabel.Trim();
            if (!string.IsNullOrWhiteSpace(dimensionLabel))
            {
                namePanel.Children.Add(new Border
                {
                    Margin = new Thickness(6, 0, 0, 0),
                    Padding = new Thickness(7, 2, 7, 2),
                    CornerRadius = new CornerRadius(8),
                    Background = new SolidColorBrush(Color.FromRgb(241, 245, 249)),
                    VerticalAlignment = VerticalAlignment.Center,
                    Child = new TextBlock
                    {
                        Text = dimensionLabel,
                        FontFamily = new System.Windows.Media.FontFamily("Inter"),
                        FontSize = 10,
                        FontWeight = FontWeights.SemiBold,
                        Foreground = new SolidColorBrush(Color.FromRgb(71, 85, 105)),
                        VerticalAlignment = VerticalAlignment.Center,
                    },
                });
            }
            textStack.Children.Add(namePanel);
            // A blank description falls back to a generic system or user label chosen by IsSystem,
            // so the second line is never empty.
            var desc = string.IsNullOrWhiteSpace(template.Description)
                ? template.IsSystem
                    ? "Sistem şablonu"
                    : "Kullanıcı şablonu"
                : template.Description!;
            textStack.Children.Add(
                new TextBlock
                {
                    Text = desc,
                    Margin = new Thickness(0, 2, 0, 0),
                    FontFamily = new System.Windows.Media.FontFamily("Inter"),
                    FontSize = 11,
                    Foreground = new SolidColorBrush(Color.FromRgb(100, 116, 139)),
                    TextWrapping = TextWrapping.Wrap,
                    MaxHeight = 34,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                });
            Grid.SetColumn(textStack, 1);
            row.Children.Add(textStack);

            // Only the active card gets the badge in the third column; others leave that auto
            // column at zero width.
            if (isActive)
            {
                var badge = new Border
                {
                    Background = new SolidColorBrush(Color.FromRgb(37, 99, 235)),
                    CornerRadius = new CornerRadius(8),
                    Padding = new Thickness(8, 3, 8, 3),
                    VerticalAlignment = VerticalAlignment.Center,
                    Child = new TextBlock
                    {
                        Text = "Aktif",
                        FontFamily = new System.Windows.Media.FontFamily("Inter"),
                        FontSize = 10,
                        FontWeight = FontWeights.Bold,
                        Foreground = Brushes.White,
                    },
                };
                Grid.SetColumn(badge, 2);
                row.Children.Add(badge);
            }

            card.Child = row;

            // The card calls onSelect on mouse-up only; the hover handlers below change color
            // without selecting.
            card.MouseLeftButtonUp += (_, _) => onSelect();
            // Hover recoloring skips the active card, so its blue highlight stays while the
            // pointer moves over it.
            card.MouseEnter += (_, _) =>
            {
                if (!isActive)
                    card.Background = new SolidColorBrush(Color.FromRgb(248, 250, 252));
            };
            card.MouseLeave += (_, _) =>
            {
                if (!isActive)
                    card.Background = Brushes.White;
            };

            return card;
        }

        /// <summary>
        /// Recomputes the header from the stored ids by looking each one up in its list; ids with
        /// no matching template add nothing.
        /// </summary>
        private void SyncHeader()
        {
            if (_mode == Mode.Flat)
            {
                // A missing or unmatched flat id shows the default prompt with no preview or
                // badge.
                var t = _templates.FirstOrDefault(x => string.Equals(x.Id, _activeId, StringComparison.Ordinal));
                ApplyHeader(t?.Name ?? "Şablon seç", t);
                return;
            }

            // Each group is looked up on its own; a stale id yields null and drops that name from
            // the title.
            var tarif = _tarifTemplates.FirstOrDefault(x =>
                string.Equals(x.Id, _activeTarifId, StringComparison.Ordinal));
            var uvh = _uvhTemplates.FirstOrDefault(x =>
                string.Equals(x.Id, _activeUvhId, StringComparison.Ordinal));
            var fiyat = _fiyatTemplates.FirstOrDefault(x =>
                string.Equals(x.Id, _activeFiyatId, StringComparison.Ordinal));
            var serbest = _serbestTemplates.FirstOrDefault(x =>
                string.Equals(x.Id, _activeSerbestId, StringComparison.Ordinal));
            var parts = new List<string>();
            if (tarif != null)
                parts.Add(tarif.Name);
            if (uvh != null)
                parts.Add(uvh.Name);
            if (fiyat != null)
                parts.Add(fiyat.Name);
            if (serbest != null)
                parts.Add(serbest.Name);
            // Names are joined in fixed Tarif, U.V.H, Fiyat, Serbest order; e.g. Tarif "A", no
            // U.V.H match, Fiyat "C" gives "A · C".
            var title = parts.Count == 0 ? "Şablon seç" : string.Join(" · ", parts);
            // The preview and kind badge come from the Tarif template, or from Serbest when no
            // Tarif template matches; U.V.H and Fiyat never supply them.
            ApplyHeader(title, tarif ?? serbest);
        }

        /// <summary>
        /// Applies the title, then shows or hides the preview image and kind badge based on the
        /// template passed in.
        /// </summary>
        private void ApplyHeader(string title, LabelDesignSelectableTemplate? previewTemplate)
        {
            TitleText.Text = title;
            // Without a template, the image source and badge child are cleared as well as hidden,
            // so nothing from an earlier selection remains.
            if (previewTemplate == null)
            {
                ActivePreviewHost.Visibility = Visibility.Collapsed;
                ActivePreviewImage.Source = null;
                HeaderKindBadgeHost.Child = null;
                HeaderKindBadgeHost.Visibility = Visibility.Collapsed;
                return;
            }

            HeaderKindBadgeHost.Child = Helpers.LabelDesignTemplateKindBadge.Create(
                previewTemplate.IsSystem,
                compact: true);
            HeaderKindBadgeHost.Visibility = Visibility.Visible;

            // The badge is shown even when no preview can be made; only the preview box collapses
            // in that case.
            var source = Helpers.LabelDesignPreviewRenderer.FromBase64(previewTemplate.EnsurePreviewBase64());
            if (source != null)
            {
                ActivePreviewImage.Source = source;
                ActivePreviewHost.Visibility = Visibility.Visible;
            }
            else
            {
                ActivePreviewHost.Visibility = Visibility.Collapsed;
                ActivePreviewImage.Source = null;
            }
        }
    }
}
