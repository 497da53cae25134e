/*
 * Draws one selectable card: a round indicator whose size and ring follow IsSelected, beside a
 * label panel rebuilt from Label and SubLabel. A click never changes IsSelected here; it only
 * raises the bubbling Selected event. The owner decides and sets IsSelected back, which redraws
 * the indicator through OnIsSelectedChanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Inputs;

/// <summary>
/// Tek bir yazıcı türü için radyo kartı — yuvarlak radyo + iki satırlık etiket.
/// Kart beyaz arkaplan üzerinde çalışır (Yazıcı Ayarları paneli beyaz).
/// </summary>
public partial class DeviceTypeRadioOption : UserControl
{
    /// <summary>
    /// Label and SubLabel share OnLabelChanged, so changing either one rebuilds both lines.
    /// </summary>
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(nameof(Label), typeof(string), typeof(DeviceTypeRadioOption), new PropertyMetadata(string.Empty, OnLabelChanged));

    public static readonly DependencyProperty SubLabelProperty =
        DependencyProperty.Register(nameof(SubLabel), typeof(string), typeof(DeviceTypeRadioOption), new PropertyMetadata(string.Empty, OnLabelChanged));

    public static readonly DependencyProperty IsSelectedProperty =
        DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(DeviceTypeRadioOption), new PropertyMetadata(false, OnIsSelectedChanged));

    public static readonly RoutedEvent SelectedEvent = EventManager.RegisterRoutedEvent(
        nameof(Selected),
        RoutingStrategy.Bubble,
        typeof(RoutedEventHandler),
        typeof(DeviceTypeRadioOption));

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public string SubLabel
    {
        get => (string)GetValue(SubLabelProperty);
        set => SetValue(SubLabelProperty, value);
    }

    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    public event RoutedEventHandler Selected
    {
        add => AddHandler(SelectedEvent, value);
        remove => RemoveHandler(SelectedEvent, value);
    }

    public DeviceTypeRadioOption()
    {
        InitializeComponent();
        // Default values fire no change callbacks, so without these calls the card would start
        // with no label lines and an unsized indicator still showing the inner dot.
        RebuildLabels();
        UpdateVisualState();
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is DeviceTypeRadioOption option)
        {
            option.RebuildLabels();
        }
    }

    private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is DeviceTypeRadioOption option)
        {
            option.UpdateVisualState();
        }
    }

    private void RebuildLabels()
    {
        // Clearing first stops repeated changes from stacking old lines. Label is always added,
        // even when empty, while SubLabel appears only with non-whitespace text: Label "A" with
        // SubLabel " " gives one line.
        LabelHost.Children.Clear();
        LabelHost.Children.Add(CreateLabelText(Label));
        if (!string.IsNullOrWhiteSpace(SubLabel))
        {
            LabelHost.Children.Add(CreateLabelText(SubLabel));
        }
    }

    private static TextBlock CreateLabelText(string text)
    {
        // Returns a new TextBlock on every call because an element can have only one parent, so
        // the two lines cannot share an instance.
        return new TextBlock
        {
            Text = text,
            FontFamily = new System.Windows.Media.FontFamily("Inter"),
            FontSize = 12,
            FontWeight = FontWeights.Medium,
            Foreground = SettingsFormFieldTokens.DescriptionForegroundBrush,
            LineHeight = 16
        };
    }

    private void UpdateVisualState()
    {
        var selectedBrush = PrinterSettingsPageTokens.DeviceTypeRadioSelectedBrush;
        var ringBrush = PrinterSettingsPageTokens.DeviceTypeCardBorderBrush;

        // CornerRadius at half the size (9 or 8) turns the square Border into a circle. Both
        // states leave the same 14 px interior, 18 − 2×2 and 16 − 2×1, so the centred 8 px dot
        // keeps the same room.
        if (IsSelected)
        {
            // Selected: 18px outer circle with 2px border, inner circle shown.
            const double outerSize = 18;
            const double borderWidth = 2;
            IndicatorOuter.Width = outerSize;
            IndicatorOuter.Height = outerSize;
            IndicatorOuter.CornerRadius = new CornerRadius(outerSize / 2);
            IndicatorOuter.Background = System.Windows.Media.Brushes.White;
            IndicatorOuter.BorderBrush = selectedBrush;
            IndicatorOuter.BorderThickness = new Thickness(borderWidth);
            IndicatorInner.Visibility = Visibility.Visible;
        }
        else
        {
            // Unselected: 16px outer circle with 1px border, no inner fill.
            const double outerSize = 16;
            IndicatorOuter.Width = outerSize;
            IndicatorOuter.Height = outerSize;
            IndicatorOuter.CornerRadius = new CornerRadius(outerSize / 2);
            IndicatorOuter.Background = System.Windows.Media.Brushes.White;
            IndicatorOuter.BorderBrush = ringBrush;
            IndicatorOuter.BorderThickness = new Thickness(1);
            IndicatorInner.Visibility = Visibility.Collapsed;
        }
    }

    private void Root_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // Selected kart üzerinde tıklanınca hiçbir şey tetiklenmez (zaten seçili).
        if (IsSelected)
        {
            return;
        }

        // This card never sets IsSelected itself, so if no handler responds to Selected the click
        // changes nothing visible.
        RaiseEvent(new RoutedEventArgs(SelectedEvent, this));
    }
}
