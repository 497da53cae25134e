/*
 * Wraps a Slider with an optional caption, passing Minimum, Maximum and Value to the inner slider
 * through bindings on Root, with Value two-way so user drags update the property. The caption is
 * collapsed whenever Label is blank, so it takes no space.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

/// <summary>
/// Uygulama temasıyla uyumlu Slider: etiket opsiyonel ve
/// yalnızca doluysa alan ayırmaya girer.
/// </summary>
public partial class ThemedSlider : UserControl
{
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(ThemedSlider),
            new PropertyMetadata(string.Empty, OnLabelChanged));

    public static readonly DependencyProperty MinimumProperty =
        DependencyProperty.Register(
            nameof(Minimum),
            typeof(double),
            typeof(ThemedSlider),
            new PropertyMetadata(0.0));

    public static readonly DependencyProperty MaximumProperty =
        DependencyProperty.Register(
            nameof(Maximum),
            typeof(double),
            typeof(ThemedSlider),
            new PropertyMetadata(100.0));

    public static readonly DependencyProperty ValueProperty =
        DependencyProperty.Register(
            nameof(Value),
            typeof(double),
            typeof(ThemedSlider),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public double Minimum
    {
        get => (double)GetValue(MinimumProperty);
        set => SetValue(MinimumProperty, value);
    }

    public double Maximum
    {
        get => (double)GetValue(MaximumProperty);
        set => SetValue(MaximumProperty, value);
    }

    public double Value
    {
        get => (double)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    /// <summary>
    /// Forwards to the inner slider, so handlers receive that Slider as the sender rather than this
    /// control.
    /// </summary>
    public event RoutedPropertyChangedEventHandler<double>? ValueChanged
    {
        add => RootSlider.ValueChanged += value;
        remove => RootSlider.ValueChanged -= value;
    }

    public ThemedSlider()
    {
        InitializeComponent();
        // Runs once at construction because the default empty Label raises no change callback.
        UpdateLabelVisibility();
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is ThemedSlider slider)
        {
            slider.UpdateLabelVisibility();
        }
    }

    private void UpdateLabelVisibility()
    {
        // Whitespace-only labels count as blank and stay collapsed.
        LabelText.Visibility = string.IsNullOrWhiteSpace(Label)
            ? Visibility.Collapsed
            : Visibility.Visible;
    }
}
