/*
 * Sets the compact scrollbar's 8 px thickness, its 32 px minimum thumb length, its colours and its
 * corner radius. The brushes are built once, when the type initializes, from the hex constants.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Global kompakt dikey scrollbar için gerçek XAML değerleriyle uyumlu UI sableri.</summary>
public static class AppScrollBarTokens
{
    public const double BarWidth = 8d;
    public const double BarHeight = 8d;
    public const string TrackBackground = "#FAFAFA";
    public const string ThumbBackground = "#0174FD";
    public const string ThumbHoverBackground = "#0168E8";
    /// <summary>
    /// Same colour as TrackBackground, so the track does not change on hover while the thumb
    /// switches to a darker blue.
    /// </summary>
    public const string TrackHoverBackground = "#FAFAFA";
    public const double ThumbCornerRadius = 3d;
    public const double ThumbMinHeight = 32d;
    public const double ThumbMinWidth = 32d;

    /// <summary>
    /// 3 px on all four corners.
    /// </summary>
    public static readonly CornerRadius ThumbCornerRadiusValue = new(ThumbCornerRadius);

    public static readonly Brush TrackBrush = CreateBrush(TrackBackground);
    public static readonly Brush TrackHoverBrush = CreateBrush(TrackHoverBackground);
    public static readonly Brush ThumbBrush = CreateBrush(ThumbBackground);
    public static readonly Brush ThumbHoverBrush = CreateBrush(ThumbHoverBackground);

    private static SolidColorBrush CreateBrush(string hex)
    {
        return new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
    }
}
