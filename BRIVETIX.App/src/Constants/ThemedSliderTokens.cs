/*
 * Holds the slider palette both as hex strings and as brushes built from those strings, plus the
 * sizes and corner radii of the label, track and thumb. Unlike the dialog tokens, these brushes
 * are not frozen.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>BRIVETIX temalı slider — Figma: ayar satırı, ana metin slider (Slate/Blue).</summary>
public static class ThemedSliderTokens
{
    public const string LabelForeground = "#64748B";
    public const string TrackBackground = "#E2E8F0";
    public const string TrackFill = "#155FFE";
    public const string ThumbBackground = "#FFFFFF";
    public const string ThumbBorder = "#155FFE";

    public const double LabelFontSize = 12;
    public const double LabelToTrackGap = 8;
    public const double TrackHeight = 8;
    public const double ThumbSize = 20;
    public const double ThumbBorderThickness = 2;
    public const double SliderHeight = 36;

    private static SolidColorBrush CreateBrush(string hex) =>
        new((Color)ColorConverter.ConvertFromString(hex));

    /// <summary>
    /// Only the top edge gets a margin, taken from LabelToTrackGap, so changing that constant moves
    /// the track.
    /// </summary>
    public static readonly Thickness LabelToTrackMargin = new(0, LabelToTrackGap, 0, 0);
    /// <summary>
    /// Half of TrackHeight (8 / 2 = 4), so both track ends are fully round; keep the two values in
    /// step.
    /// </summary>
    public static readonly CornerRadius TrackCornerRadius = new(4);
    /// <summary>
    /// Half of ThumbSize (20 / 2 = 10), which turns the square thumb into a circle.
    /// </summary>
    public static readonly CornerRadius ThumbCornerRadius = new(10);

    public static readonly Brush LabelForegroundBrush = CreateBrush(LabelForeground);
    public static readonly Brush TrackBackgroundBrush = CreateBrush(TrackBackground);
    public static readonly Brush TrackFillBrush = CreateBrush(TrackFill);
    public static readonly Brush ThumbBackgroundBrush = CreateBrush(ThumbBackground);
    public static readonly Brush ThumbBorderBrush = CreateBrush(ThumbBorder);
}
