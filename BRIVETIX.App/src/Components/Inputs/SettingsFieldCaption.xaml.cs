/*
 * Displays a caption by copying the Text dependency property into the CaptionText block, once at
 * construction and then on each change.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class SettingsFieldCaption
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(SettingsFieldCaption),
        new PropertyMetadata(string.Empty, OnTextChanged));

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public SettingsFieldCaption()
    {
        InitializeComponent();
        CaptionText.Text = Text;
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsFieldCaption c)
        {
            // A null Text shows as an empty string because the null new value falls through to
            // string.Empty.
            c.CaptionText.Text = e.NewValue?.ToString() ?? string.Empty;
        }
    }
}
