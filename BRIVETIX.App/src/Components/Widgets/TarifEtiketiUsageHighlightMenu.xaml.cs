/*
 * Builds a vertical menu of dosing-time options in code and reports clicks through OptionSelected.
 * Each option is a clickable row, and thin dividers separate the groups. Each row is a Border
 * whose Tag holds its option kind. Inside it sits a grid whose first child is the label, plus an
 * icon host tagged "IconHost"; the hover, selection and icon helpers find these parts by that
 * position and tag. One field holds the selected kind, set either by SyncSelection from the
 * current label text or by a click, and RefreshItemVisuals repaints every row from it. Varsayilan
 * acts as a reset: clicking it clears the selection, and it is never drawn as selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharpVectors.Converters;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiUsageHighlightMenu : UserControl
{
    /// <summary>
    /// Rows in build order. RefreshItemVisuals walks this list instead of ItemsHost, so dividers
    /// are never touched.
    /// </summary>
    private readonly List<Border> _itemRows = new();
    /// <summary>
    /// Null means nothing is highlighted. A click on Varsayilan stores null here, never Varsayilan
    /// itself.
    /// </summary>
    private TarifEtiketiUsageHighlightOptionKind? _selectedKind;

    public TarifEtiketiUsageHighlightMenu()
    {
        InitializeComponent();
        BuildItems();
    }

    public event EventHandler<TarifEtiketiUsageHighlightOptionEventArgs>? OptionSelected;

    /// <summary>
    /// Whatever MatchOption returns becomes the selection, and all rows are repainted from it, so
    /// the menu mirrors the text already on the label.
    /// </summary>
    public void SyncSelection(string? currentText)
    {
        _selectedKind = TarifEtiketiUsageHighlightFormatter.MatchOption(currentText);
        RefreshItemVisuals();
    }

    /// <summary>
    /// Both the panel and _itemRows are cleared first so the row list keeps matching the rows
    /// actually shown if this runs again.
    /// </summary>
    private void BuildItems()
    {
        ItemsHost.Children.Clear();
        _itemRows.Clear();

        AddGroup(
            TarifEtiketiUsageHighlightOptionKind.Sabah,
            TarifEtiketiUsageHighlightOptionKind.Ogle,
            TarifEtiketiUsageHighlightOptionKind.Aksam,
            TarifEtiketiUsageHighlightOptionKind.Gece);
        AddDivider();
        AddGroup(
            TarifEtiketiUsageHighlightOptionKind.SabahAksam,
            TarifEtiketiUsageHighlightOptionKind.SabahOgleAksam,
            TarifEtiketiUsageHighlightOptionKind.SabahOgleAksamGece);
        AddDivider();
        AddGroup(
            TarifEtiketiUsageHighlightOptionKind.Saat8,
            TarifEtiketiUsageHighlightOptionKind.Saat12,
            TarifEtiketiUsageHighlightOptionKind.Saat24);
        AddDivider();
        AddGroup(
            TarifEtiketiUsageHighlightOptionKind.GundeXDefa,
            TarifEtiketiUsageHighlightOptionKind.YatmadanOnce);
        AddDivider();
        AddGroup(TarifEtiketiUsageHighlightOptionKind.Varsayilan);
    }

    private void AddGroup(params TarifEtiketiUsageHighlightOptionKind[] kinds)
    {
        foreach (var kind in kinds)
            ItemsHost.Children.Add(CreateItem(kind));
    }

    private void AddDivider()
    {
        ItemsHost.Children.Add(new Border
        {
            Height = 1,
            Width = 258,
            Background = TarifEtiketiUsageHighlightMenuTokens.DividerBrush,
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 2, 0, 2),
        });
    }

    /// <summary>
    /// Builds one row with the label on the left and a fixed 15x15 icon slot on the right. The slot
    /// starts collapsed; checkmarks appear only while their row is selected.
    /// </summary>
    private Border CreateItem(TarifEtiketiUsageHighlightOptionKind kind)
    {
        var label = new TextBlock
        {
            Text = TarifEtiketiUsageHighlightFormatter.GetMenuLabel(kind),
            FontFamily = new System.Windows.Media.FontFamily("Inter"),
            FontSize = 14,
            FontWeight = FontWeights.Medium,
            Foreground = TarifEtiketiUsageHighlightMenuTokens.ItemForegroundBrush,
            VerticalAlignment = VerticalAlignment.Center,
            LineHeight = 20,
        };

        Grid hostGrid;
        Border itemBorder;
        var iconHost = new Border
        {
            Width = 15,
            Height = 15,
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Center,
            Visibility = Visibility.Collapsed,
            Tag = "IconHost",
        };

        var trailingIcon = GetTrailingIcon(kind);
        if (trailingIcon is not null)
        {
            iconHost.Child = new SvgViewbox
            {
                Width = 15,
                Height = 15,
                Stretch = System.Windows.Media.Stretch.Uniform,
                Source = trailingIcon,
            };

            // The moon and reset icons are permanent markers, so they are visible from the start,
            // unlike checkmarks.
            if (kind is TarifEtiketiUsageHighlightOptionKind.YatmadanOnce
                or TarifEtiketiUsageHighlightOptionKind.Varsayilan)
            {
                iconHost.Visibility = Visibility.Visible;
            }
        }

        hostGrid = new Grid();
        // The star column gives the label all the spare width, which pushes the Auto-sized icon
        // column to the right edge.
        hostGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        hostGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        Grid.SetColumn(label, 0);
        Grid.SetColumn(iconHost, 1);
        // The label must be added first: ApplyHover and ApplySelectedVisual read it as
        // Children[0].
        hostGrid.Children.Add(label);
        hostGrid.Children.Add(iconHost);

        // Tag = kind is the only link from a clicked or repainted row back to its option.
        itemBorder = new Border
        {
            Height = 36,
            Padding = TarifEtiketiUsageHighlightMenuTokens.ItemPadding,
            CornerRadius = TarifEtiketiUsageHighlightMenuTokens.ItemCornerRadiusValue,
            Background = System.Windows.Media.Brushes.Transparent,
            Cursor = Cursors.Hand,
            Tag = kind,
            Child = hostGrid,
        };

        itemBorder.MouseEnter += Item_MouseEnter;
        itemBorder.MouseLeave += Item_MouseLeave;
        itemBorder.MouseLeftButtonUp += Item_MouseLeftButtonUp;

        _itemRows.Add(itemBorder);
        return itemBorder;
    }

    /// <summary>
    /// Every kind except the two special ones gets the checkmark, which serves as the selection
    /// mark.
    /// </summary>
    private static Uri? GetTrailingIcon(TarifEtiketiUsageHighlightOptionKind kind) => kind switch
    {
        TarifEtiketiUsageHighlightOptionKind.YatmadanOnce => TarifEtiketiLabelIcons.UsageMenuMoon,
        TarifEtiketiUsageHighlightOptionKind.Varsayilan => TarifEtiketiLabelIcons.UsageMenuReset,
        _ => TarifEtiketiLabelIcons.UsageMenuCheckmark,
    };

    private void Item_MouseEnter(object sender, MouseEventArgs e)
    {
        if (sender is Border border)
            ApplyHover(border, isHover: true);
    }

    private void Item_MouseLeave(object sender, MouseEventArgs e)
    {
        // Hover colors are cleared, then a full refresh restores the active look if this row is
        // the selected one.
        if (sender is Border border)
        {
            ApplyHover(border, isHover: false);
            RefreshItemVisuals();
        }
    }

    private void Item_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (sender is not Border border || border.Tag is not TarifEtiketiUsageHighlightOptionKind kind)
            return;

        // The click is marked handled so enclosing elements do not react to the same button-up.
        e.Handled = true;
        // Example: clicking Saat8 stores Saat8 and shows its checkmark. Clicking Varsayilan stores
        // null, so no row stays highlighted, but the event still carries Varsayilan so the
        // listener can reset.
        _selectedKind = kind == TarifEtiketiUsageHighlightOptionKind.Varsayilan ? null : kind;
        // Visuals are updated before listeners are told, so a handler that reads or resyncs the
        // menu sees the new state.
        RefreshItemVisuals();
        OptionSelected?.Invoke(this, new TarifEtiketiUsageHighlightOptionEventArgs(kind));
    }

    private void RefreshItemVisuals()
    {
        foreach (var row in _itemRows)
        {
            if (row.Tag is not TarifEtiketiUsageHighlightOptionKind kind)
                continue;

            // Example: with _selectedKind = Saat12, only the Saat12 row is selected. With null, or
            // a matched Varsayilan, no row is selected.
            var isSelected = _selectedKind == kind && kind != TarifEtiketiUsageHighlightOptionKind.Varsayilan;
            ApplySelectedVisual(row, isSelected);
            SetTrailingIconVisibility(row, kind, isSelected);
        }
    }

    /// <summary>
    /// Hover uses the same active brushes as selection, so a hovered row looks selected until the
    /// mouse leaves.
    /// </summary>
    private static void ApplyHover(Border row, bool isHover)
    {
        if (row.Child is not Grid hostGrid || hostGrid.Children[0] is not TextBlock label)
            return;

        if (isHover)
        {
            row.Background = TarifEtiketiUsageHighlightMenuTokens.ItemActiveBackgroundBrush;
            label.Foreground = TarifEtiketiUsageHighlightMenuTokens.ItemActiveForegroundBrush;
        }
        else
        {
            row.Background = System.Windows.Media.Brushes.Transparent;
            label.Foreground = TarifEtiketiUsageHighlightMenuTokens.ItemForegroundBrush;
        }
    }

    private static void ApplySelectedVisual(Border row, bool isSelected)
    {
        // A row under the mouse keeps its hover look. Without this check, a SyncSelection while
        // hovering another row would paint the hovered row transparent.
        if (row.IsMouseOver)
            return;

        if (row.Child is not Grid hostGrid || hostGrid.Children[0] is not TextBlock label)
            return;

        if (isSelected)
        {
            row.Background = TarifEtiketiUsageHighlightMenuTokens.ItemActiveBackgroundBrush;
            label.Foreground = TarifEtiketiUsageHighlightMenuTokens.ItemActiveForegroundBrush;
        }
        else
        {
            row.Background = System.Windows.Media.Brushes.Transparent;
            label.Foreground = TarifEtiketiUsageHighlightMenuTokens.ItemForegroundBrush;
        }
    }

    private static void SetTrailingIconVisibility(
        Border row,
        TarifEtiketiUsageHighlightOptionKind kind,
        bool isSelected)
    {
        if (row.Child is not Grid hostGrid)
            return;

        // The icon host is found by its "IconHost" tag rather than by position; without a match,
        // the row is left as is.
        if (hostGrid.Children.OfType<Border>().FirstOrDefault(b => Equals(b.Tag, "IconHost")) is not { } iconHost)
            return;

        // These two rows always show their icon, whatever the selection.
        if (kind is TarifEtiketiUsageHighlightOptionKind.YatmadanOnce
            or TarifEtiketiUsageHighlightOptionKind.Varsayilan)
        {
            iconHost.Visibility = Visibility.Visible;
            return;
        }

        iconHost.Visibility = isSelected ? Visibility.Visible : Visibility.Collapsed;
    }
}
