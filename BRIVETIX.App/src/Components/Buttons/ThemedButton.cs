/*
 * The dialogs' general button: an outlined white button in the confirm dialog's sizes. Callers
 * give its text through ButtonContent and may repaint Background and BorderBrush; a filled
 * background other than the default white turns the text white so it stays readable.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Buttons;

public class ThemedButton : Button
{
    public static readonly DependencyProperty ButtonContentProperty =
        DependencyProperty.Register(
            nameof(ButtonContent),
            typeof(string),
            typeof(ThemedButton),
            new PropertyMetadata(string.Empty, (d, e) => ((ThemedButton)d).Content = e.NewValue));

    static ThemedButton()
    {
        BackgroundProperty.OverrideMetadata(typeof(ThemedButton), new FrameworkPropertyMetadata(OnBackgroundChanged));
    }

    public ThemedButton()
    {
        ButtonChrome.Apply(this, ConfirmDialogTokens.ButtonCornerRadiusValue);
        MinHeight = ConfirmDialogTokens.ButtonHeight;
        Padding = new Thickness(16, 0, 16, 0);
        Background = Brushes.White;
        BorderBrush = ConfirmDialogTokens.CancelBorderBrush;
        BorderThickness = new Thickness(1);
        Foreground = ConfirmDialogTokens.CancelForegroundBrush;
        FontWeight = FontWeights.SemiBold;
    }

    public string ButtonContent
    {
        get => (string)GetValue(ButtonContentProperty);
        set => SetValue(ButtonContentProperty, value);
    }

    private static void OnBackgroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var button = (ThemedButton)d;
        button.Foreground = e.NewValue is SolidColorBrush { Color: var c } && c != Colors.White
            ? Brushes.White
            : ConfirmDialogTokens.CancelForegroundBrush;
    }
}
