/*
 * The settings screen's gradient button with the add-application icon in front of its content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using SharpVectors.Converters;

namespace BRIVETIX.App.Components.Buttons;

public class GradientActionButton : Button
{
    public GradientActionButton()
    {
        ButtonChrome.Apply(this, DataMethodSectionTokens.AddButtonCornerRadiusValue);
        Height = DataMethodSectionTokens.AddButtonHeight;
        MinWidth = DataMethodSectionTokens.AddButtonMinWidth;
        Padding = new Thickness(16, 0, 16, 0);
        Background = DataMethodSectionTokens.AddButtonGradientBrush;
        BorderThickness = new Thickness(0);
        Foreground = Brushes.White;
        FontWeight = FontWeights.SemiBold;
    }

    protected override void OnContentChanged(object oldContent, object newContent)
    {
        base.OnContentChanged(oldContent, newContent);
        // Text content is wrapped once with the icon; content that is already an element stays.
        if (newContent is not string text)
            return;

        var row = new StackPanel { Orientation = Orientation.Horizontal };
        row.Children.Add(new SvgViewbox
        {
            Width = 16,
            Height = 16,
            Margin = new Thickness(0, 0, 8, 0),
            Source = new System.Uri(DataMethodSectionTokens.AddButtonIconPath, System.UriKind.Relative)
        });
        row.Children.Add(new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center });
        Content = row;
    }
}
