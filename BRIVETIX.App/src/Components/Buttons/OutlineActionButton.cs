/*
 * An outlined button of the template editor, sized by ButtonHeight and labelled by Text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Buttons;

public class OutlineActionButton : Button
{
    private static readonly Brush BorderColorBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(HazirSablonEditorTokens.TopNavButtonBorder));
    private static readonly Brush TextBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(HazirSablonEditorTokens.TopNavButtonText));

    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(OutlineActionButton),
            new PropertyMetadata(string.Empty, (d, e) => ((OutlineActionButton)d).Content = e.NewValue));

    public static readonly DependencyProperty ButtonHeightProperty =
        DependencyProperty.Register(
            nameof(ButtonHeight),
            typeof(double),
            typeof(OutlineActionButton),
            new PropertyMetadata(HazirSablonEditorTokens.TopNavButtonHeight, (d, e) => ((OutlineActionButton)d).Height = (double)e.NewValue));

    public OutlineActionButton()
    {
        ButtonChrome.Apply(this, new CornerRadius(HazirSablonEditorTokens.TopNavButtonRadius));
        Height = ButtonHeight;
        Padding = new Thickness(12, 0, 12, 0);
        Background = Brushes.White;
        BorderBrush = BorderColorBrush;
        BorderThickness = new Thickness(1);
        Foreground = TextBrush;
        FontWeight = FontWeights.SemiBold;
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public double ButtonHeight
    {
        get => (double)GetValue(ButtonHeightProperty);
        set => SetValue(ButtonHeightProperty, value);
    }
}
