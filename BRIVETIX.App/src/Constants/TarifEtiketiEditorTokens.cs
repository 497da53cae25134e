/*
 * Holds the sizes, colours, icon paths, button text and language list for the main column of the
 * label editor. Constants carry the raw numbers and feed the CornerRadius fields, while frozen
 * brushes come from one hex-parsing helper. SectionPadding takes its left edge from
 * TarifEtiketiPageTokens, so this class depends on that one being usable when its static fields
 * are set.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants
{
    /// <summary>
    /// Tarif etiketi ekranının ana sütunundaki 3 bölüm, alt sekmelerdeki pill listesi, dil seçenekleri, ilaç ekleme
    /// butonu ve boş sürükleme bölgesi için render token'ları.
    /// </summary>
    public static class TarifEtiketiEditorTokens
    {
        /// <summary>
        /// Tüm içeriğin genişliği; <c>max-w-[654px]</c>.
        /// </summary>
        public const double EditorContentWidth = 654d;
        public const double SectionGap = 24d;

        public const double SubBarCornerRadius = 16d;
        /// <summary>
        /// Shadow blur and depth are in device-independent units. Opacity is a fraction from 0 to
        /// 1, so 0.05 is 5%.
        /// </summary>
        public const double SubBarShadowBlur = 1d;
        public const double SubBarShadowDepth = 1d;
        public const double SubBarShadowOpacity = 0.05d;

        public const double LanguageTrackCornerRadius = 8d;
        public const double LanguageItemCornerRadius = 6d;
        public const double LanguageFontSize = 12d;
        public const double LanguageLineHeight = 16d;
        public const double LanguagePillShadowBlur = 1d;
        public const double LanguagePillShadowDepth = 1d;
        public const double LanguagePillShadowOpacity = 0.05d;

        /// <summary>
        /// An int count of milliseconds, unlike the double values around it.
        /// </summary>
        public const int LanguageTransitionDurationMs = 200;

        public const double AddDrugButtonCornerRadius = 8d;
        /// <summary>
        /// AddDrugButtonGap matches the left margin in AddDrugButtonTextMargin below, but the two
        /// are separate literals.
        /// </summary>
        public const double AddDrugIconSize = 10.5d;
        public const double AddDrugButtonGap = 8d;
        public const string ShowPriceLabelButtonText = "Fiyat Etiketi Göster";

        public const double EmptyDropZoneHeight = 128d;
        public const double EmptyDropZoneCornerRadius = 16d;
        public const double EmptyDropZoneBorderThickness = 2d;
        public const double EmptyDropZoneGap = 8d;
        public const double EmptyDropZoneIconSize = 23.75d;
        public const double EmptyDropZoneTitleFontSize = 16d;
        public const double EmptyDropZoneTitleLineHeight = 24d;

        public const string IconAddDrugPlusGreen = "/Assets/Icons/Labels/IlacEklePlusGreen.svg";
        public const string IconAddDrugPlusEmpty = "/Assets/Icons/Labels/IlacEklePlusEmpty.svg";

        /// <summary>
        /// Parses the colour string and freezes the brush so one read-only instance is shared. An
        /// unparseable string throws during class initialisation, which surfaces as
        /// TypeInitializationException on first use.
        /// </summary>
        private static SolidColorBrush CreateBrush(string hex)
        {
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// Thickness order is left, top, right, bottom. Sections therefore get the toolbar's left
        /// padding, 15 on top, none on the right and 25 below.
        /// </summary>
        public static readonly Thickness SectionPadding = new Thickness(TarifEtiketiPageTokens.ToolbarPadding.Left, 15d, 0, 25d);
        public static readonly CornerRadius SubBarCornerRadiusValue = new CornerRadius(SubBarCornerRadius);
        public static readonly Brush SubBarBackgroundBrush = CreateBrush("#FFFFFF");
        public static readonly Brush SubBarBorderBrush = CreateBrush("#F8FAFC");
        public static readonly Thickness SubBarPadding = new Thickness(13d);

        public static readonly Brush LanguageTrackBrush = CreateBrush("#F1F5F9");
        public static readonly CornerRadius LanguageTrackCornerRadiusValue = new CornerRadius(LanguageTrackCornerRadius);
        public static readonly Thickness LanguageTrackPadding = new Thickness(4d);
        public static readonly CornerRadius LanguageItemCornerRadiusValue = new CornerRadius(LanguageItemCornerRadius);
        public static readonly Thickness LanguageItemPadding = new Thickness(12d, 4d, 12d, 4d);
        public static readonly Brush LanguageActiveForegroundBrush = CreateBrush("#155FFE");
        public static readonly Brush LanguageInactiveForegroundBrush = CreateBrush("#64748B");

        /// <summary>
        /// Alpha 0x1A is 26 of 255, about 10% opacity over #10B981, the same green as
        /// AddDrugButtonForegroundBrush.
        /// </summary>
        public static readonly Brush AddDrugButtonBackgroundBrush = CreateBrush("#1A10B981");
        public static readonly Thickness AddDrugButtonPadding = new Thickness(16d, 8d, 16d, 8d);
        public static readonly CornerRadius AddDrugButtonCornerRadiusValue = new CornerRadius(AddDrugButtonCornerRadius);
        public static readonly Brush AddDrugButtonForegroundBrush = CreateBrush("#10B981");
        public static readonly Thickness AddDrugButtonTextMargin = new Thickness(8d, 0, 0, 0);

        public static readonly Thickness ShowPriceLabelButtonMargin = new Thickness(8d, 0, 0, 0);
        public static readonly Brush ShowPriceLabelButtonBackgroundBrush = CreateBrush("#EFF6FF");
        public static readonly Brush ShowPriceLabelButtonForegroundBrush = CreateBrush("#155FFE");

        public static readonly Brush EmptyDropZoneBorderBrush = CreateBrush("#C3C5D9");
        /// <summary>
        /// Matches EmptyDropZoneBorderThickness but is a separate literal, so the two must be
        /// changed together.
        /// </summary>
        public static readonly Thickness EmptyDropZonePadding = new Thickness(2d);
        public static readonly Brush EmptyDropZoneForegroundBrush = CreateBrush("#C3C5D9");

        /// <summary>
        /// The readonly modifier fixes only the array reference. Its five elements can still be
        /// overwritten, and any such write is seen by every user of the shared array.
        /// </summary>
        public static readonly string[] LanguageOptions = ["TR", "EN", "RU", "AR", "BG"];
    }
}
