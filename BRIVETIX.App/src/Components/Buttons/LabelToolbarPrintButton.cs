/*
 * The label toolbars' print button: the blue print gradient with a soft shadow, showing the print
 * icon and "Yazdır" unless the caller gives other content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using BRIVETIX.App.Constants;
using SharpVectors.Converters;

namespace BRIVETIX.App.Components.Buttons;

public class LabelToolbarPrintButton : Button
{
    public LabelToolbarPrintButton()
    {
        ButtonChrome.Apply(this, SonraTeslimTokens.ToolbarButtonCornerRadiusValue);
        Height = SonraTeslimTokens.ToolbarButtonHeight;
        Padding = TarifEtiketiPageTokens.PrintButtonPadding;
        Background = TarifEtiketiPageTokens.PrintButtonGradientBrush;
        BorderThickness = new Thickness(0);
        Foreground = Brushes.White;
        FontWeight = FontWeights.SemiBold;
        Effect = new DropShadowEffect
        {
            Color = Color.FromRgb(0x25, 0x63, 0xEB),
            BlurRadius = TarifEtiketiPageTokens.PrintButtonShadowBlurRadius,
            ShadowDepth = TarifEtiketiPageTokens.PrintButtonShadowDepth,
            Opacity = TarifEtiketiPageTokens.PrintButtonShadowOpacity,
            Direction = 270
        };

        var content = new StackPanel { Orientation = Orientation.Horizontal };
        content.Children.Add(new SvgViewbox
        {
            Width = 16,
            Height = 16,
            Margin = new Thickness(0, 0, 8, 0),
            Source = new System.Uri(TarifEtiketiPageTokens.IconYazdir, System.UriKind.Relative)
        });
        content.Children.Add(new TextBlock { Text = "Yazdır", VerticalAlignment = VerticalAlignment.Center });
        Content = content;
        LabelToolbarHoverHelper.Attach(this);
    }
}
