/*
 * Renders one prescription row as a patient name and an e-prescription number. Its background and
 * text colours depend on IsRowSelected. Left-button presses are turned into two bubbling routed
 * events, a single click and a double click, that the list subscribes to on each row. Changing
 * RowModel refills the text, and changing IsRowSelected repaints the row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Modals;

public partial class GecmisReceteTableRow : UserControl
{
    public static readonly DependencyProperty RowModelProperty = DependencyProperty.Register(
        "RowModel",
        typeof(GecmisReceteRowModel),
        typeof(GecmisReceteTableRow),
        new PropertyMetadata(null, OnRowModelChanged));

    /// <summary>
    /// Changing this property repaints the row through OnSelectedChanged. The default is false, and
    /// the callback does not run for a default value that is never set.
    /// </summary>
    public static readonly DependencyProperty IsRowSelectedProperty = DependencyProperty.Register(
        "IsRowSelected",
        typeof(bool),
        typeof(GecmisReceteTableRow),
        new PropertyMetadata(false, OnSelectedChanged));

    public static readonly RoutedEvent RowClickEvent = EventManager.RegisterRoutedEvent(
        "RowClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(GecmisReceteTableRow));

    public static readonly RoutedEvent RowDoubleClickEvent = EventManager.RegisterRoutedEvent(
        "RowDoubleClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(GecmisReceteTableRow));

    public GecmisReceteTableRow()
    {
        InitializeComponent();
        // Paints the unselected state on construction, because the default false value never
        // triggers OnSelectedChanged.
        UpdateVisuals();
    }

    public GecmisReceteRowModel RowModel
    {
        get => (GecmisReceteRowModel)GetValue(RowModelProperty);
        set => SetValue(RowModelProperty, value);
    }

    public bool IsRowSelected
    {
        get => (bool)GetValue(IsRowSelectedProperty);
        set => SetValue(IsRowSelectedProperty, value);
    }

    public event RoutedEventHandler RowClick
    {
        add => AddHandler(RowClickEvent, value);
        remove => RemoveHandler(RowClickEvent, value);
    }

    public event RoutedEventHandler RowDoubleClick
    {
        add => AddHandler(RowDoubleClickEvent, value);
        remove => RemoveHandler(RowDoubleClickEvent, value);
    }

    private static void OnRowModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is GecmisReceteTableRow row)
        {
            row.UpdateContent();
        }
    }

    private static void OnSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is GecmisReceteTableRow row)
        {
            row.UpdateVisuals();
        }
    }

    private void UpdateContent()
    {
        // A null RowModel, which is the default, shows empty texts.
        AdSoyadText.Text = RowModel?.AdSoyad ?? string.Empty;
        EReceteText.Text = RowModel?.EReceteNo ?? string.Empty;
    }

    private void UpdateVisuals()
    {
        if (IsRowSelected)
        {
            RootBorder.Background = GecmisRecetelerModalTokens.TableRowSelectedBackgroundBrush;
            AdSoyadText.Foreground = GecmisRecetelerModalTokens.TableRowSelectedForegroundBrush;
            // The number column uses the secondary brush in both states. Only the background and
            // the name colour change on selection.
            EReceteText.Foreground = GecmisRecetelerModalTokens.TableRowSecondaryForegroundBrush;
            return;
        }

        RootBorder.Background = Brushes.Transparent;
        AdSoyadText.Foreground = GecmisRecetelerModalTokens.TableRowForegroundBrush;
        EReceteText.Foreground = GecmisRecetelerModalTokens.TableRowSecondaryForegroundBrush;
    }

    /// <summary>
    /// Single-click path. For a double click, the first release (ClickCount 1) raises RowClick and
    /// the second release (ClickCount 2) is skipped, so RowClick fires exactly once.
    /// </summary>
    private void RootBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (e.ClickCount >= 2)
        {
            return;
        }

        RaiseEvent(new RoutedEventArgs(RowClickEvent, this));
    }

    /// <summary>
    /// Double-click path. It fires on the second press (ClickCount 2), before the matching button
    /// release, and marks that press handled.
    /// </summary>
    private void RootBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ClickCount < 2)
        {
            return;
        }

        RaiseEvent(new RoutedEventArgs(RowDoubleClickEvent, this));
        e.Handled = true;
    }
}
