/*
 * Holds the sizes, paddings and frozen colour brushes for the past-prescriptions modal: a 601 px
 * wide shell with a search area above a table made of a fixed-height header row and fixed-height
 * data rows. MinFilterLength is the only value here that is not a size or a colour.
 * TableBodyMaxHeight of 265 equals five data rows of 53 px (5 × 53 = 265), so the body's height is
 * capped at exactly five rows, but it is written as a literal and does not follow TableRowHeight.
 * Every brush is created once, at type initialization, through CreateBrush.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

    /// <summary>
    /// <c>TarifEtiketiLayout.GecmisRecetelerModal</c>'ın görsel değerleri.
    /// </summary>
    public static class GecmisRecetelerModalTokens
    {
        /// <summary>Modal genişliği (DesignWidth).</summary>
        public const double ShellWidth = 601d;

        /// <summary>Metin araması için gereken asgari uzunluk.</summary>
        public const int MinFilterLength = 3;

        /// <summary>Arama alanı boşluğu.</summary>
        public const double SearchFieldGap = 16d;

        /// <summary>Tablo başlık satırının sabit yüksekliği.</summary>
        public const double TableHeaderHeight = 40d;

        /// <summary>Tablo başlık satırının yazı boyutu.</summary>

        public const double TableHeaderFontSize = 12d;

        /// <summary>Tablo veri satırının sabit yüksekliği.</summary>
        public const double TableRowHeight = 53d;

        /// <summary>
        /// Tablo gövdesinin azami yüksekliği (265 px).
        /// </summary>
        public const double TableBodyMaxHeight = 265d;

        /// <summary>
        /// Static fields initialize in text order and call this as they are reached. Because it is
        /// a method, its position above the brushes does not matter.
        /// </summary>
        private static SolidColorBrush CreateBrush(string hex)
        {
            // Eight-digit strings carry alpha first. In #80F2F4F6 the 0x80 is 128, about
            // half-transparent, and #4DD8E2FF carries alpha 77, about 30%.
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex)!);
            // Freezing lets one immutable instance serve every table row and be read from any
            // thread.
            brush.Freeze();
            return brush;
        }

        /// <summary>Arama alanı arka plan rengi (#80F2F4F6).</summary>
        public static readonly Brush SearchAreaBackgroundBrush = CreateBrush("#80F2F4F6");

        /// <summary>Tablo başlık arka plan rengi (#F2F4F6).</summary>
        public static readonly Brush TableHeaderBackgroundBrush = CreateBrush("#F2F4F6");

        /// <summary>Tablo başlık yazı rengi (#414755).</summary>
        public static readonly Brush TableHeaderForegroundBrush = CreateBrush("#414755");

        /// <summary>Tablo satırı yazı rengi (#191C1E).</summary>
        public static readonly Brush TableRowForegroundBrush = CreateBrush("#191C1E");

        /// <summary>Tablo satırı ikincil yazı rengi (#414755).</summary>
        public static readonly Brush TableRowSecondaryForegroundBrush = CreateBrush("#414755");

        /// <summary>Seçili satır arka plan rengi (#4DD8E2FF).</summary>
        public static readonly Brush TableRowSelectedBackgroundBrush = CreateBrush("#4DD8E2FF");

        /// <summary>Seçili satır yazı rengi (#0058BC).</summary>
        public static readonly Brush TableRowSelectedForegroundBrush = CreateBrush("#0058BC");

        /// <summary>Satır ayırıcı kenarlık rengi (#1AC1C6D7).</summary>
        public static readonly Brush TableRowBorderBrush = CreateBrush("#1AC1C6D7");

        /// <summary>Arama alanı iç boşluğu.</summary>
        public static readonly Thickness SearchAreaPadding = new(32d, 24d, 32d, 24d);

        /// <summary>Tablo başlık hücresi iç boşluğu.</summary>
        public static readonly Thickness TableHeaderCellPadding = new(32d, 12d, 32d, 12d);

        /// <summary>Tablo başlığındaki ilk hücrenin iç boşluğu.</summary>
        public static readonly Thickness TableHeaderFirstCellPadding = new(29d, 12d, 32d, 12d);

        /// <summary>Tablo veri satırı iç boşluğu.</summary>
        public static readonly Thickness TableRowPadding = new(32d, 16d, 32d, 17d);

        /// <summary>Modal sonu footer padding.</summary>
        public static readonly Thickness CompactFooterPadding = new(32d, 12d, 32d, 12d);
    }
