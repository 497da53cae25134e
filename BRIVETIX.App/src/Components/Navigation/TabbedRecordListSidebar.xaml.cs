/*
 * Side panel control that draws a row of tab buttons over a filterable, checkable list of records,
 * building all of it in code from its private tab and item lists. The host fills it through
 * SetTabs and either SetItems or SetCustomContent. It listens to three events: a tab change, a
 * record being opened, and a request to delete the checked records. Every state change (a checkbox
 * click, a search keystroke or a select-all toggle) updates the model objects and then rebuilds
 * the whole item list, so the item objects, not the UI elements, hold the check and selection
 * state. Tab switches fade and slide the content area, and the tab event fires at the fade's
 * midpoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;
using SharpVectors.Converters;

namespace BRIVETIX.App.Components.Navigation;

public partial class TabbedRecordListSidebar : System.Windows.Controls.UserControl
{
    /// <summary>
    /// Tabs in display order; RebuildTabs makes one button per entry.
    /// </summary>
    private readonly List<TabbedRecordListTab> _tabs = [];
    /// <summary>
    /// Records as passed to SetItems; their IsChecked and IsSelected flags are the only store of
    /// check and selection state, read again on every rebuild.
    /// </summary>
    private readonly List<TabbedRecordListItem> _items = [];
    /// <summary>
    /// When non-null and non-empty, these elements are shown instead of the record list; SetItems
    /// and SetCustomContent each clear the other's source.
    /// </summary>
    private System.Windows.UIElement[]? _customContent;
    private string _activeTabKey = string.Empty;
    /// <summary>
    /// Trimmed search text; empty or whitespace means no filtering.
    /// </summary>
    private string _filter = string.Empty;
    /// <summary>
    /// Whether the select-all box is drawn as checked; recomputed from the visible records after
    /// most changes.
    /// </summary>
    private bool _selectAll;
    /// <summary>
    /// Set while a tab-switch animation runs and cleared when its fade-in completes; a switch
    /// during that time skips the animation.
    /// </summary>
    private bool _isContentAnimating;

    public event EventHandler<string>? ActiveTabChanged;
    public event EventHandler<TabbedRecordListItem>? ItemActivated;
    /// <summary>
    /// Carries a snapshot of all checked records, including those hidden by the search; the control
    /// removes nothing itself, so the host has to supply the new list through SetItems.
    /// </summary>
    public event EventHandler<IReadOnlyList<TabbedRecordListItem>>? DeleteSelectedRequested;

    public string ActiveTabKey => _activeTabKey;

    public void SetBulkActionsVisible(bool isVisible)
    {
        BulkActionsRow.Visibility = isVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
    }

    public void SetSearchPlaceholder(string text)
    {
        SearchPlaceholder.Text = text;
        // The placeholder shows only while the box is empty, the same rule the text-changed
        // handler uses.
        SearchPlaceholder.Visibility = string.IsNullOrEmpty(SearchBox.Text)
            ? System.Windows.Visibility.Visible
            : System.Windows.Visibility.Collapsed;
    }

    public TabbedRecordListSidebar()
    {
        InitializeComponent();
    }

    private void CardBorder_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Skips the clip until layout has given the border a real size.
        if (CardBorder.ActualWidth <= 0 || CardBorder.ActualHeight <= 0)
        {
            return;
        }

        // Clips children to a rounded rectangle so the tab row and list cannot draw past the
        // card's corners; it is redone on every resize because the geometry holds fixed sizes.
        const double radius = 12;
        CardBorder.Clip = new RectangleGeometry(
            new Rect(0, 0, CardBorder.ActualWidth, CardBorder.ActualHeight),
            radius,
            radius);
    }

    public void SetTabs(IEnumerable<TabbedRecordListTab> tabs, string? activeKey = null)
    {
        _tabs.Clear();
        _tabs.AddRange(tabs);
        // A UniformGrid needs at least one column, so zero tabs still gives 1.
        TabsHost.Columns = Math.Max(1, _tabs.Count);
        // Falls back to the first tab's key, or to empty when there are no tabs; e.g. tabs A and B
        // with no key makes A active. Unlike SetActiveTab, this neither animates nor raises
        // ActiveTabChanged.
        _activeTabKey = activeKey ?? _tabs.FirstOrDefault()?.Key ?? string.Empty;
        RebuildTabs();
    }

    public void SetItems(IEnumerable<TabbedRecordListItem> items)
    {
        // Dropping custom content makes RebuildItems fall back to the record list.
        _customContent = null;
        _items.Clear();
        _items.AddRange(items);
        // Select-all is recomputed from the new records before drawing, so an all-checked list
        // shows the box checked.
        SyncSelectAllState();
        RebuildItems();
    }

    public void SetCustomContent(IEnumerable<System.Windows.UIElement> content)
    {
        // With the records cleared, delete and select-all find nothing while custom content is
        // shown.
        _items.Clear();
        _customContent = content.ToArray();
        _selectAll = false;
        SyncSelectAllVisual();
        RebuildItems();
    }

    public void SetActiveTab(string key)
    {
        // Same-key calls, including clicks on the already active tab, do nothing and raise no
        // event.
        if (_activeTabKey == key)
        {
            return;
        }

        _activeTabKey = key;
        // The tab highlight moves at once; the event waits for the animation's midpoint.
        RebuildTabs();
        AnimateContentSwitch(() =>
        {
            if (key == _activeTabKey)
            {
                ActiveTabChanged?.Invoke(this, key);
            }
        });
    }

    private void AnimateContentSwitch(Action onMidpoint)
    {
        // If a switch is already animating, the callback runs right away, so the event still fires
        // without restarting the animation; a null host is handled the same way.
        if (ContentHost is null || _isContentAnimating)
        {
            onMidpoint();
            return;
        }

        _isContentAnimating = true;
        // A fresh transform replaces any earlier RenderTransform on the content host.
        var transform = new TranslateTransform();
        ContentHost.RenderTransform = transform;

        // Out phase: 110 ms, opacity 1 to 0 and X 0 to -6, so the content drifts left as it fades.
        var fadeOut = new DoubleAnimation
        {
            From = 1,
            To = 0,
            Duration = TimeSpan.FromMilliseconds(110),
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseIn }
        };
        var slideOut = new DoubleAnimation
        {
            From = 0,
            To = -6,
            Duration = TimeSpan.FromMilliseconds(110),
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseIn }
        };

        // At the midpoint the content is fully transparent, so whatever the ActiveTabChanged
        // handler redraws appears only during the fade-in. The in phase takes 140 ms with X going
        // from 6 to 0, so the content enters from the right, for 250 ms in total.
        fadeOut.Completed += (_, _) =>
        {
            onMidpoint();
            var fadeIn = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromMilliseconds(140),
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
            };
            var slideIn = new DoubleAnimation
            {
                From = 6,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(140),
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
            };
            // Only the end of the opacity animation releases the flag; the slide runs for the same
            // length.
            fadeIn.Completed += (_, _) => _isContentAnimating = false;
            ContentHost.BeginAnimation(OpacityProperty, fadeIn);
            transform.BeginAnimation(TranslateTransform.XProperty, slideIn);
        };

        ContentHost.BeginAnimation(OpacityProperty, fadeOut);
        transform.BeginAnimation(TranslateTransform.XProperty, slideOut);
    }

    private void RebuildTabs()
    {
        // Buttons are recreated each time because the active look is fixed into each button's
        // template rather than bound to state.
        TabsHost.Children.Clear();

        foreach (var tab in _tabs)
        {
            var isActive = string.Equals(tab.Key, _activeTabKey, StringComparison.Ordinal);
            var button = new Button
            {
                Tag = tab.Key,
                Cursor = System.Windows.Input.Cursors.Hand,
                Background = System.Windows.Media.Brushes.Transparent,
                BorderThickness = new System.Windows.Thickness(0),
                FocusVisualStyle = null,
                Padding = new System.Windows.Thickness(16, 12, 16, 14),
                Template = CreateTabTemplate(tab.Title, isActive)
            };
            // The key is read back from Tag and passed to SetActiveTab, which rebuilds these
            // buttons and discards the clicked one.
            button.Click += (_, _) =>
            {
                if (button.Tag is string key)
                {
                    SetActiveTab(key);
                }
            };
            TabsHost.Children.Add(button);
        }
    }

    /// <summary>
    /// Builds a one-off template: a border with a 2 px bottom edge around centred title text.
    /// Inactive tabs keep the 2 px edge, but transparent, so both states have the same height.
    /// </summary>
    private static ControlTemplate CreateTabTemplate(string title, bool isActive)
    {
        var template = new ControlTemplate(typeof(System.Windows.Controls.Button));

        var border = new FrameworkElementFactory(typeof(System.Windows.Controls.Border));
        border.SetValue(System.Windows.Controls.Border.BorderBrushProperty, isActive
            ? SonraTeslimTokens.PrimaryBlueBrush
            : System.Windows.Media.Brushes.Transparent);
        border.SetValue(System.Windows.Controls.Border.BorderThicknessProperty,
            new System.Windows.Thickness(0, 0, 0, 2));
        border.SetValue(System.Windows.Controls.Border.PaddingProperty,
            new System.Windows.Thickness(16, 12, 16, 14));

        var text = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
        text.SetValue(System.Windows.Controls.TextBlock.TextProperty, title);
        text.SetValue(System.Windows.Controls.TextBlock.FontFamilyProperty, new System.Windows.Media.FontFamily("Inter"));
        text.SetValue(System.Windows.Controls.TextBlock.FontSizeProperty, 11d);
        text.SetValue(System.Windows.Controls.TextBlock.FontWeightProperty, FontWeights.Bold);
        text.SetValue(System.Windows.Controls.TextBlock.ForegroundProperty,
            isActive ? SonraTeslimTokens.PrimaryBlueBrush : SonraTeslimTokens.LabelBrush);
        text.SetValue(System.Windows.FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
        text.SetValue(System.Windows.Controls.TextBlock.TextAlignmentProperty, TextAlignment.Center);

        border.AppendChild(text);
        template.VisualTree = border;
        return template;
    }

    private void RebuildItems()
    {
        ItemsHost.Children.Clear();

        // Custom content takes over only when it has elements. An empty array falls through to the
        // records, which SetCustomContent has cleared, leaving the list blank.
        if (_customContent is { Length: > 0 })
        {
            foreach (var element in _customContent)
            {
                // The same element instances are added back after every clear, so they survive
                // rebuilds.
                ItemsHost.Children.Add(element);
            }

            return;
        }

        foreach (var item in GetFilteredItems())
        {
            ItemsHost.Children.Add(CreateItemElement(item));
        }

    }

    private IEnumerable<TabbedRecordListItem> GetFilteredItems()
    {
        if (string.IsNullOrWhiteSpace(_filter))
        {
            return _items;
        }

        // Case-insensitive substring match on title, subtitle or Id; e.g. the filter "12" keeps a
        // record whose Id is "A123". The query is lazy, so it reads _filter and _items when
        // enumerated.
        return _items.Where(item =>
            item.Title.Contains(_filter, StringComparison.OrdinalIgnoreCase) ||
            item.Subtitle.Contains(_filter, StringComparison.OrdinalIgnoreCase) ||
            item.Id.Contains(_filter, StringComparison.OrdinalIgnoreCase));
    }

    private System.Windows.UIElement CreateItemElement(TabbedRecordListItem item)
    {
        var card = new System.Windows.Controls.Border
        {
            CornerRadius = SonraTeslimTokens.ListItemCornerRadiusValue,
            Margin = new System.Windows.Thickness(0, 0, 0, 4)
        };
        card.Padding = item.IsSelected
            ? new System.Windows.Thickness(12, 13, 13, 13)
            : new System.Windows.Thickness(12);
        card.Background = item.IsSelected
            ? SonraTeslimTokens.ActiveListBackgroundBrush
            : System.Windows.Media.Brushes.Transparent;
        card.BorderBrush = item.IsSelected
            ? SonraTeslimTokens.ActiveListBorderBrush
            : System.Windows.Media.Brushes.Transparent;
        card.BorderThickness = item.IsSelected ? new System.Windows.Thickness(1) : new System.Windows.Thickness(0);
        card.Cursor = System.Windows.Input.Cursors.Hand;
        card.Tag = item;

        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // Drawn as a Border rather than a CheckBox: checked boxes are 18 px and filled with a
        // check icon, unchecked ones are 16 px with an outline.
        var checkbox = new System.Windows.Controls.Border
        {
            Width = item.IsChecked ? 18 : 16,
            Height = item.IsChecked ? 18 : 16,
            CornerRadius = new CornerRadius(4),
            BorderThickness = new System.Windows.Thickness(1),
            BorderBrush = item.IsChecked
                ? System.Windows.Media.Brushes.Transparent
                : SonraTeslimTokens.FieldBorderBrush,
            Background = item.IsChecked
                ? SonraTeslimTokens.PrimaryBlueBrush
                : System.Windows.Media.Brushes.White,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new System.Windows.Thickness(0, 0, item.IsSelected ? 11 : 12, 0),
            Cursor = System.Windows.Input.Cursors.Hand,
            Tag = item
        };
        if (item.IsChecked)
        {
            checkbox.Child = new SvgViewbox
            {
                Width = 9.6,
                Height = 9.6,
                Stretch = System.Windows.Media.Stretch.Uniform,
                Source = SonraTeslimIcons.Check,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
        }

        // Marking the event handled stops it bubbling to the card's handler, so ticking a box does
        // not open the record.
        checkbox.MouseLeftButtonUp += (_, e) =>
        {
            e.Handled = true;
            // Flips only this record, then recomputes select-all and redraws the whole list from
            // the flags.
            item.IsChecked = !item.IsChecked;
            SyncSelectAllState();
            RebuildItems();
        };

        var textStack = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        textStack.Children.Add(new TextBlock
        {
            Text = item.Title,
            FontFamily = new System.Windows.Media.FontFamily("Inter"),
            FontSize = 14,
            FontWeight = FontWeights.Medium,
            Foreground = item.IsSelected
                ? SonraTeslimTokens.ActiveListTitleBrush
                : SonraTeslimTokens.TitleBrush,
            Height = 20
        });
        textStack.Children.Add(new TextBlock
        {
            Text = item.Subtitle,
            FontFamily = new System.Windows.Media.FontFamily("Inter"),
            FontSize = 12,
            FontWeight = item.IsSelected ? FontWeights.Bold : FontWeights.Normal,
            Foreground = item.IsSelected
                ? SonraTeslimTokens.PrimaryBlueBrush
                : SonraTeslimTokens.LabelBrush,
            Height = 16,
            TextTrimming = TextTrimming.CharacterEllipsis
        });
        Grid.SetColumn(textStack, 1);

        grid.Children.Add(checkbox);
        grid.Children.Add(textStack);

        if (item.IsSelected)
        {
            var chevron = new SvgViewbox
            {
                Width = 4.93,
                Height = 8,
                Stretch = System.Windows.Media.Stretch.Uniform,
                Source = SonraTeslimIcons.Chevron,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new System.Windows.Thickness(8, 0, 0, 0)
            };
            Grid.SetColumn(chevron, 2);
            grid.Children.Add(chevron);
        }

        card.Child = grid;
        // Opening a record makes it the only selected and only checked item across all records.
        // This clears earlier checks, even on records hidden by the search.
        card.MouseLeftButtonUp += (_, _) =>
        {
            foreach (var candidate in _items)
            {
                var isSelected = ReferenceEquals(candidate, item);
                candidate.IsSelected = isSelected;
                candidate.IsChecked = isSelected;
            }

            SyncSelectAllState();
            RebuildItems();
            // Raised after the redraw, so the list already shows this card highlighted when the
            // handler runs.
            ItemActivated?.Invoke(this, item);
        };

        return card;
    }

    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // The text is stored trimmed, so leading or trailing spaces do not affect matching. The
        // placeholder test uses the raw text, so a box holding only spaces hides the placeholder
        // while every record still shows.
        _filter = SearchBox.Text?.Trim() ?? string.Empty;
        SearchPlaceholder.Visibility = string.IsNullOrEmpty(SearchBox.Text)
            ? System.Windows.Visibility.Visible
            : System.Windows.Visibility.Collapsed;
        SyncSelectAllState();
        RebuildItems();
    }

    private void SelectAll_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        // Toggles the stored flag instead of reading the records, then applies it to the visible
        // records only; records hidden by the search keep their checks.
        _selectAll = !_selectAll;
        var visible = GetFilteredItems().ToList();
        foreach (var item in visible)
        {
            item.IsChecked = _selectAll;
        }

        SyncSelectAllVisual();
        RebuildItems();
    }

    private void DeleteSelected_Click(object sender, RoutedEventArgs e)
    {
        // Takes checked records from the full list, not just the filtered view, and raises nothing
        // when none are checked.
        var selected = _items.Where(x => x.IsChecked).ToList();
        if (selected.Count == 0)
        {
            return;
        }

        DeleteSelectedRequested?.Invoke(this, selected);
    }

    private void SyncSelectAllState()
    {
        var visible = GetFilteredItems().ToList();
        // True only for a non-empty visible list with every record checked; an empty list or a
        // filter with no matches gives false.
        _selectAll = visible.Count > 0 && visible.All(x => x.IsChecked);
        SyncSelectAllVisual();
    }

    private void SyncSelectAllVisual()
    {
        SelectAllBox.Background = _selectAll
            ? SonraTeslimTokens.PrimaryBlueBrush
            : System.Windows.Media.Brushes.White;
        SelectAllBox.BorderBrush = _selectAll
            ? System.Windows.Media.Brushes.Transparent
            : SonraTeslimTokens.FieldBorderBrush;
        // The check icon is created anew each time the box turns on and removed when it turns off.
        SelectAllBox.Child = _selectAll
            ? new SvgViewbox
            {
                Width = 8.4,
                Height = 8.4,
                Stretch = System.Windows.Media.Stretch.Uniform,
                Source = SonraTeslimIcons.Check,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            }
            : null;
    }
}
