/*
 * Shows read-only body text with a footer line that appears only when Footer has visible content.
 * Both properties share one callback that rewrites both text blocks.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class InfoTextarea : UserControl
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(InfoTextarea),
        new PropertyMetadata(string.Empty, OnVisualChanged));

    public static readonly DependencyProperty FooterProperty = DependencyProperty.Register(
        nameof(Footer),
        typeof(string),
        typeof(InfoTextarea),
        new PropertyMetadata(string.Empty, OnVisualChanged));

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public string Footer
    {
        get => (string)GetValue(FooterProperty);
        set => SetValue(FooterProperty, value);
    }

    public InfoTextarea()
    {
        InitializeComponent();
        // Default values never trigger the callback, so the initial state is applied here.
        UpdateVisuals();
    }

    private static void OnVisualChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is InfoTextarea input)
        {
            input.UpdateVisuals();
        }
    }

    private void UpdateVisuals()
    {
        BodyText.Text = Text;
        FooterText.Text = Footer;
        // A whitespace-only footer counts as empty and stays collapsed.
        FooterText.Visibility = string.IsNullOrWhiteSpace(Footer) ? Visibility.Collapsed : Visibility.Visible;
    }
}
