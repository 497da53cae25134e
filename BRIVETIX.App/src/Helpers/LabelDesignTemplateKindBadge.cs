/*
 * The small pill that tells a built-in template ("Sistem") from the pharmacy's own ("Kullanıcı"),
 * in the badge colours of HazirSablonEditorTokens.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignTemplateKindBadge
{
    /// <summary>compact gives the smaller pill used inside list cards and the dropdown header.</summary>
    public static Border Create(bool isSystem, bool compact = false) => new()
    {
        Background = isSystem ? HazirSablonEditorTokens.SystemBadgeBackgroundBrush : HazirSablonEditorTokens.UserBadgeBackgroundBrush,
        CornerRadius = new CornerRadius(compact ? 6 : 8),
        Padding = compact ? new Thickness(6, 1, 6, 1) : new Thickness(8, 2, 8, 2),
        VerticalAlignment = VerticalAlignment.Center,
        Child = new TextBlock
        {
            Text = isSystem ? "Sistem" : "Kullanıcı",
            FontFamily = new System.Windows.Media.FontFamily("Inter"),
            FontSize = compact ? 10 : 11,
            FontWeight = FontWeights.SemiBold,
            Foreground = isSystem ? HazirSablonEditorTokens.SystemBadgeForegroundBrush : HazirSablonEditorTokens.UserBadgeForegroundBrush
        }
    };
}
