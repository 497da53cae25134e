// BRIVETIX.Desktop/Constants/EgitimlerTokens.cs
// Egitimler sayfası için centralize token kümesi.

using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Egitimler sayfası için tüm centralize style/hex token'ları.
/// </summary>
public static class EgitimlerTokens
{
    // -------------------------------------------------------------------
    // Sayfa & Padding
    // -------------------------------------------------------------------
    public const double PagePadding = 25d;

    /// <summary>
    /// A GridLength built from a plain number is an absolute pixel size, suited to a Grid row
    /// height. It is written as the literal 167 rather than CardThumbnailHeight, so editing one
    /// leaves the other unchanged.
    /// </summary>
    public static readonly GridLength CardThumbnailHeightLength = new(167d);
    /// <summary>
    /// Uniform 12 on every side. It holds the same number as CardBadgeOffset, but as its own
    /// literal.
    /// </summary>
    public static readonly Thickness CardBadgeMargin = new(12d);

    /// <summary>
    /// Spreads the single PagePadding const into equal left, top, right and bottom values of 25.
    /// </summary>
    public static readonly Thickness PagePaddingThickness =
        new(PagePadding, PagePadding, PagePadding, PagePadding);

    /// <summary>
    /// CreateBrush runs while the class is statically initialized, so every page shares this one
    /// frozen instance.
    /// </summary>
    public static readonly Brush PageBackgroundBrush =
        CreateBrush("#FFFFFF");

    // -------------------------------------------------------------------
    // Hero
    // -------------------------------------------------------------------
    public const double SectionGap = 25d;
    public const double HeroHeight = 280d;               // Minimum (gradient hero)
    public const double HeroCornerRadius = 12d;            // rounded-3xl
    public const double HeroContentPadding = 40d;            // p-10
    public const double HeroContentMaxWidth = 512d;           // max-w-lg
    public const double HeroContentGap = 14.9d;            // h-6 + mb-4 / DOM: justify-between
    public const double HeroBadgeFontSize = 11d;
    public const double HeroTitleFontSize = 30d;
    /// <summary>
    /// With the 30 px title size, this gives a line-height ratio of 1.2 (36 / 30).
    /// </summary>
    public const double HeroTitleLineHeight = 36d;
    public const double HeroDescriptionFontSize = 14d;
    /// <summary>
    /// 22.75 is 14 × 1.625: the description's font size times its line-height ratio.
    /// </summary>
    public const double HeroDescriptionLineHeight = 22.75d;
    public const double HeroButtonCornerRadius = 8d;
    public const double HeroButtonFontSize = 13d;
    public const double HeroButtonHorizontalPadding = 32d;
    public const double HeroButtonIconGap = 8d;
    public const double HeroButtonMinWidth = 168d;

    public static readonly Thickness HeroContentPaddingThickness =
        new(HeroContentPadding, HeroContentPadding, HeroContentPadding, HeroContentPadding);

    /// <summary>
    /// A single-argument CornerRadius rounds all four corners by the same 12.
    /// </summary>
    public static readonly CornerRadius HeroCornerRadiusValue =
        new(HeroCornerRadius);

    public static readonly CornerRadius HeroButtonCornerRadiusValue =
        new(HeroButtonCornerRadius);

    /// <summary>
    /// Alpha 77 of 255 is about 30% opacity over the pale slate-blue tone.
    /// </summary>
    public static readonly Brush HeroBorderBrush =
        CreateFrozen(Color.FromArgb(77, 195, 197, 217));

    public static readonly Brush HeroBadgeBackgroundBrush =
        CreateBrush("#FFFFFF");

    /// <summary>
    /// The same 30% alpha (77) as the hero border, here over blue.
    /// </summary>
    public static readonly Brush HeroBadgeBorderBrush =
        CreateFrozen(Color.FromArgb(77, 0, 72, 206));

    public static readonly Brush HeroBadgeForegroundBrush =
        CreateBrush("#0034FF");

    public static readonly Brush HeroTitleForegroundBrush =
        CreateBrush("#FFFFFF");

    /// <summary>
    /// White at alpha 230, about 90% opacity, so the description reads slightly dimmer than the
    /// fully opaque white title.
    /// </summary>
    public static readonly Brush HeroDescriptionForegroundBrush =
        CreateFrozen(Color.FromArgb(230, 255, 255, 255));

    public static readonly Brush HeroButtonBackgroundBrush =
        CreateBrush("#0048CE");

    public static readonly Brush HeroButtonForegroundBrush =
        CreateBrush("#FFFFFF");

    /// <summary>
    /// The three gradient stops share the blue 0, 70, 255 and step down in alpha: 153 (60%) here,
    /// then 102 (40%).
    /// </summary>
    public static readonly Brush HeroGradientStartBrush =
        CreateFrozen(Color.FromArgb(153, 0, 70, 255));

    public static readonly Brush HeroGradientMidBrush =
        CreateFrozen(Color.FromArgb(102, 0, 70, 255));

    /// <summary>
    /// Alpha 0 makes this stop fully transparent, so its RGB values never show and the gradient
    /// fades out to nothing.
    /// </summary>
    public static readonly Brush HeroGradientEndBrush =
        CreateFrozen(Color.FromArgb(0, 24, 28, 32));

    // -------------------------------------------------------------------
    // Section title (.section-title)
    // -------------------------------------------------------------------
    public const double SectionTitleGap = 16d;
    public const double SectionTitleFontSize = 11d;
    /// <summary>
    /// At an 11 px font, 0.55 is 0.05 of the font size.
    /// </summary>
    public const double SectionTitleLetterSpacing = 0.55d;

    public static readonly Brush SectionTitleForegroundBrush =
        CreateBrush("#181C20");

    // -------------------------------------------------------------------
    // Card grid
    // -------------------------------------------------------------------
    public const double CardGridGap = 20d;
    public const double CardCornerRadius = 18d;            // rounded-2xl
    /// <summary>
    /// One pixel less than the card's 18 px radius.
    /// </summary>
    public const double CardThumbnailTopCornerRadius = 17d;     // top corners only
    /// <summary>
    /// At minimum height this leaves 346 − 167 = 179 px below the thumbnail for the body and
    /// footer.
    /// </summary>
    public const double CardHeight = 346d;               // Minimum
    public const double CardThumbnailHeight = 167d;       // h-48
    public const double CardBodyPadding = 20d;              // p-5
    public const double CardBodyGap = 8d;             // mb-2
    public const double CardTitleFontSize = 18d;
    public const double CardTitleLineHeight = 28d;
    public const double CardDescriptionFontSize = 14d;
    public const double CardDescriptionLineHeight = 20d;
    public const int CardDescriptionMaxLines = 3;
    /// <summary>
    /// Equals CardDescriptionMaxLines × CardDescriptionLineHeight (3 × 20), but it is stored as a
    /// literal, so it does not follow changes to either value.
    /// </summary>
    public const double CardDescriptionMaxHeight = 60d;    // line-clamp-3 * 20px
    public const double CardFooterPaddingTop = 17d;             // pt-[17px]
    public const double CardMetaFontSize = 12d;
    public const double CardPlayButtonSize = 56d;             // w-14 h-14
    public const double CardBadgeFontSize = 10d;
    public const double CardBadgePaddingX = 8d;
    public const double CardBadgePaddingY = 4d;
    public const double CardBadgeOffset = 12d;             // top-3 right-3
    public const double CardBadgeCornerRadius = 10d;            // rounded-full

    public static readonly Thickness CardBodyPaddingThickness =
        new(CardBodyPadding);

    public static readonly CornerRadius CardCornerRadiusValue =
        new(CardCornerRadius);

    /// <summary>
    /// CornerRadius takes topLeft, topRight, bottomRight and bottomLeft in that order. Here the top
    /// two corners are 17 and the bottom two are square, where the thumbnail meets the card body.
    /// </summary>
    public static readonly CornerRadius CardThumbnailTopCornerRadiusValue =
        new(CardThumbnailTopCornerRadius, CardThumbnailTopCornerRadius, 0, 0);

    public static readonly Brush CardBackgroundBrush =
        CreateBrush("#FFFFFF");

    public static readonly Brush CardBorderBrush =
        CreateBrush("#F1F5F9");

    public static readonly Brush CardTitleForegroundBrush =
        CreateBrush("#0F172A");

    public static readonly Brush CardDescriptionForegroundBrush =
        CreateBrush("#64748B");

    public static readonly Brush CardFooterBorderBrush =
        CreateBrush("#F8FAFC");

    public static readonly Brush CardMetaForegroundBrush =
        CreateBrush("#64748B");

    public static readonly Brush CardInceleForegroundBrush =
        CreateBrush("#155FFE");

    /// <summary>
    /// Dark slate at alpha 51, about 20% opacity.
    /// </summary>
    public static readonly Brush CardOverlayBrush =
        CreateFrozen(Color.FromArgb(51, 15, 23, 42));

    /// <summary>
    /// Translucent white: a fill of about 38% (alpha 97) paired with a stronger border of about 55%
    /// (alpha 140) on the next brush.
    /// </summary>
    public static readonly Brush CardPlayButtonBackgroundBrush =
        CreateFrozen(Color.FromArgb(97, 255, 255, 255));

    public static readonly Brush CardPlayButtonBorderBrush =
        CreateFrozen(Color.FromArgb(140, 255, 255, 255));

    public static readonly CornerRadius CardBadgeCornerRadiusValue =
        new(CardBadgeCornerRadius);

    /// <summary>
    /// Thickness order is left, top, right, bottom, which gives 8 px horizontally and 4 px
    /// vertically.
    /// </summary>
    public static readonly Thickness CardBadgePaddingThickness =
        new(CardBadgePaddingX, CardBadgePaddingY, CardBadgePaddingX, CardBadgePaddingY);

    /// <summary>
    /// One fill per badge state, and all three share BadgeForegroundBrush for their text.
    /// BadgeDevamEdiyorBrush uses the same #155FFE as CardInceleForegroundBrush.
    /// </summary>
    public static readonly Brush BadgeTamamlandiBrush =
        CreateBrush("#22C55E");

    public static readonly Brush BadgeIzlenmediBrush =
        CreateBrush("#94A3B8");

    public static readonly Brush BadgeDevamEdiyorBrush =
        CreateBrush("#155FFE");

    public static readonly Brush BadgeForegroundBrush =
        CreateBrush("#FFFFFF");

    /// <summary>
    /// Only the 32 px sides are set and the vertical padding is zero, so vertical space is not
    /// taken from here. HeroButtonMinWidth keeps the button at least 168 px wide.
    /// </summary>
    public static readonly Thickness HeroButtonPaddingThickness =
        new(HeroButtonHorizontalPadding, 0d, HeroButtonHorizontalPadding, 0d);

    /// <summary>
    /// Half of the 56 px play button, 28, turns a square of that size into a full circle. Unlike
    /// the literals above, this value is derived, so it follows CardPlayButtonSize.
    /// </summary>
    public static readonly CornerRadius CardPlayButtonCornerRadiusValue =
        new(CardPlayButtonSize / 2d);

    // -------------------------------------------------------------------
    // Helpers
    // -------------------------------------------------------------------
    private static SolidColorBrush CreateBrush(string hex)
    {
        // BrushConverter accepts "#RRGGBB" and "#AARRGGBB" and returns a SolidColorBrush for them,
        // hence the cast. An unparsable string throws while the class initializes, which surfaces
        // as a TypeInitializationException on first use of any member.
        var brush = (SolidColorBrush)new BrushConverter().ConvertFrom(hex)!;
        // Freezing makes the brush immutable, so one static instance can be shared by every
        // element and read from any thread.
        brush.Freeze();
        return brush;
    }

    private static SolidColorBrush CreateFrozen(Color color)
    {
        // Used where the alpha is given as a number rather than inside a hex string. It freezes
        // the brush so the instance can be shared, just as CreateBrush does.
        var brush = new SolidColorBrush(color);
        brush.Freeze();
        return brush;
    }
}
