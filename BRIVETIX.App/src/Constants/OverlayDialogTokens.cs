/*
 * Defines the shared modal surface: a translucent scrim behind a white, rounded, bordered card
 * with a shadow. Each color is kept as a hex string, with a brush built from it.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Overlay / modal surface tokens — "Small Backdrop And Card" scrim + kart yüzeyi.
/// </summary>
public static class OverlayDialogTokens
{
    #region Scrim

    /// <summary>Scrim #111827 @ ~30%</summary>
    public const string ScrimBackground = "#4D111827";

    #endregion

    #region Card

    public const string CardBackground = "#FFFFFF";
    public const string CardBorder = "#E5E7EB";

    /// <summary>Small/Modal card radius — 20.</summary>
    public const double CardCornerRadius = 20;

    /// <summary>Gölge: blur 24, opaklık 0.18.</summary>
    public const double ShadowBlurRadius = 24;
    /// <summary>
    /// ShadowColor below is opaque black, so all of the shadow's transparency rests on this 0.18.
    /// </summary>
    public const double ShadowOpacity = 0.18;

    #endregion

    #region Spacing

    /// <summary>Kart içi padding — 24px.</summary>
    public static readonly Thickness CardPadding = new(24);
    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);
    public static readonly Color ShadowColor = Colors.Black;

    #endregion

    #region Brush

    /// <summary>
    /// The scrim string starts with an alpha byte, so this brush is itself translucent.
    /// </summary>
    public static readonly Brush ScrimBackgroundBrush = CreateBrush(ScrimBackground);
    public static readonly Brush CardBackgroundBrush = CreateBrush(CardBackground);
    public static readonly Brush CardBorderBrush = CreateBrush(CardBorder);

    /// <summary>
    /// Not frozen, unlike MajistralKaydetDialogTokens. A malformed hex throws during static
    /// initialization.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        return new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
    }

    #endregion
}
