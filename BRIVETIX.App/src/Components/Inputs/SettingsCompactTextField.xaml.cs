/*
 * Shows one string: the Text dependency property is copied into the ValueText block once in the
 * constructor and again on every later change through OnTextChanged.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class SettingsCompactTextField
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(SettingsCompactTextField),
        new PropertyMetadata(string.Empty, OnTextChanged));

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public SettingsCompactTextField()
    {
        InitializeComponent();
        // Change callbacks don't fire for a property's default value, so the block gets the empty
        // default here instead.
        ValueText.Text = Text;
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsCompactTextField c)
        {
            c.ValueText.Text = e.NewValue?.ToString() ?? string.Empty;
        }
    }
}
