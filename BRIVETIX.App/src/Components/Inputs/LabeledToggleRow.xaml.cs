/*
 * A settings row with one wrapping label and a switch, whose IsOn is bound two-way in XAML to the
 * row's IsOn.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class LabeledToggleRow : UserControl
{
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(nameof(Label), typeof(string), typeof(LabeledToggleRow), new PropertyMetadata(string.Empty, OnLabelChanged));

    public static readonly DependencyProperty IsOnProperty =
        DependencyProperty.Register(nameof(IsOn), typeof(bool), typeof(LabeledToggleRow),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public LabeledToggleRow()
    {
        // No initial text push is needed, because the default Label is empty and the text block
        // starts empty too.
        InitializeComponent();
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public bool IsOn
    {
        get => (bool)GetValue(IsOnProperty);
        set => SetValue(IsOnProperty, value);
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LabeledToggleRow row)
        {
            // A null label is shown as empty text.
            row.LabelText.Text = e.NewValue?.ToString() ?? string.Empty;
        }
    }
}
