/*
 * Sizes, colours and timing for a two-state switch. The thumb geometry adds up: 2 inset plus 20
 * thumb plus 20 travel plus 2 gives the 44 width, and 2 plus 20 plus 2 gives the 24 height.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>iOS tarzı anahtar için ölçüm, renk ve animasyon sabitleri.</summary>
public static class IosSwitchTokens
{
    public const double Width = 44;
    public const double Height = 24;
    public const double ThumbSize = 20;
    public const double ThumbInset = 2;
    public const double ThumbTravel = 20;
    public const string TrackOnColor = "#155FFE";
    public const string TrackOffColor = "#E0E3E6";
    public const string ThumbStrokeColor = "#D1D5DB";
    public const double AnimationDurationMs = 220;

    public static readonly Thickness ThumbMargin = new(2, 2, 2, 2);
    /// <summary>
    /// The track colours are kept as Color values, while the stroke is a brush.
    /// </summary>
    public static readonly Color TrackOn = (Color)ColorConverter.ConvertFromString(TrackOnColor);
    public static readonly Color TrackOff = (Color)ColorConverter.ConvertFromString(TrackOffColor);
    public static readonly SolidColorBrush ThumbStrokeBrush = new((Color)ColorConverter.ConvertFromString(ThumbStrokeColor));
}
