/*
 * Shows a caption above a value, both plain strings the user can't edit. Each dependency property
 * has its own callback that copies the new value into its TextBlock, and the constructor copies
 * both once for the empty defaults.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class SettingsReadOnlyMetricField
{
    public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
        nameof(Caption),
        typeof(string),
        typeof(SettingsReadOnlyMetricField),
        new PropertyMetadata(string.Empty, OnCaptionChanged));

    /// <summary>
    /// No BindsTwoWayByDefault flag is set here, so bindings stay one-way unless a Mode is given,
    /// unlike the editable fields.
    /// </summary>
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value),
        typeof(string),
        typeof(SettingsReadOnlyMetricField),
        new PropertyMetadata(string.Empty, OnValueChanged));

    public string Caption
    {
        get => (string)GetValue(CaptionProperty);
        set => SetValue(CaptionProperty, value);
    }

    public string Value
    {
        get => (string)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public SettingsReadOnlyMetricField()
    {
        InitializeComponent();
        CaptionText.Text = Caption;
        ValueText.Text = Value;
    }

    private static void OnCaptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsReadOnlyMetricField c)
        {
            c.CaptionText.Text = e.NewValue?.ToString() ?? string.Empty;
        }
    }

    private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsReadOnlyMetricField c)
        {
            // A null Value falls through to string.Empty, so the block shows nothing rather than
            // holding null.
            c.ValueText.Text = e.NewValue?.ToString() ?? string.Empty;
        }
    }
}
