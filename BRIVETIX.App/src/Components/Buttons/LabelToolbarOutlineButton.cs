/*
 * An outlined button of the label pages' top toolbars, fading slightly under the pointer like the
 * other toolbar items.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Buttons;

public class LabelToolbarOutlineButton : Button
{
    public LabelToolbarOutlineButton()
    {
        ButtonChrome.Apply(this, SonraTeslimTokens.ToolbarButtonCornerRadiusValue);
        Height = SonraTeslimTokens.ToolbarButtonHeight;
        Padding = TarifEtiketiPageTokens.OutlineButtonPadding;
        Background = Brushes.White;
        BorderBrush = TarifEtiketiPageTokens.OutlineButtonBorderBrush;
        BorderThickness = new Thickness(1);
        Foreground = TarifEtiketiPageTokens.OutlineButtonForegroundBrush;
        FontWeight = FontWeights.SemiBold;
        Margin = new Thickness(0, 0, TarifEtiketiPageTokens.ToolbarActionGap, 0);
        LabelToolbarHoverHelper.Attach(this);
    }
}
