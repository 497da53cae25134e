/*
 * Defines the height, corner radius and two gradient fills of the startup progress bar. Colour
 * strings are kept as constants and turned into brushes once, when the class is first used. A
 * vertical gradient paints the track and a horizontal one paints the fill, both built by small
 * helpers from a pair of colour strings.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants
{
    /// <summary>
    /// Lisans/doğrulama çizgisi için boyut, radius ve gradient sabitleri.
    /// Renk literalleri burada kalır; XAML yalnızca bu isimlere bağlanır.
    /// </summary>
    public static class SplashProgressBarTokens
    {
        /// <summary>
        /// Bar yüksekliği (<c>Height="10"</c>).
        /// </summary>
        public const double BarHeight = 10d;

        /// <summary>
        /// Bar köşe yarıçapı (<c>CornerRadius="7"</c>).
        /// </summary>
        public const double BarCornerRadius = 7d;

        /// <summary>
        /// Track dolgu gradienti: dikey, üst stop.
        /// </summary>
        public const string TrackGradientTop = "#F4F5F7";

        /// <summary>
        /// Track dolgu gradienti: dikey, alt stop.
        /// </summary>
        public const string TrackGradientBottom = "#DADDE2";

        /// <summary>
        /// Doluluk çubuğu gradient: eczacı turuncusu başlangıç.
        /// </summary>
        public const string LicenseFillGradientStart = "#E68600";

        /// <summary>
        /// Doluluk çubuğu gradient: eczacı turuncusu bitiş.
        /// </summary>
        public const string LicenseFillGradientEnd = "#FF9500";

        /// <summary>
        /// Corner tokenlarıyla aynı anlamda kullanılabilir.
        /// </summary>
        public static readonly CornerRadius BarCornerRadiusValue = new(BarCornerRadius);

        /// <summary>
        /// Dikey track gradienti
        /// (üst <see cref="TrackGradientTop"/> → alt <see cref="TrackGradientBottom"/>).
        /// </summary>
        public static readonly LinearGradientBrush TrackBackgroundBrush =
            CreateVerticalBrush(TrackGradientTop, TrackGradientBottom);

        /// <summary>
        /// Doluluk çubuğu gradienti (soldan sağa):
        /// <see cref="LicenseFillGradientStart"/> → <see cref="LicenseFillGradientEnd"/>.
        /// </summary>
        public static readonly LinearGradientBrush LicenseFillBrush =
            CreateHorizontalBrush(LicenseFillGradientStart, LicenseFillGradientEnd);

        /// <summary>
        /// Start and end points are relative to the painted area, so (0,0) to (0,1) runs top to
        /// bottom at any bar size. The top colour sits at offset 0 and the bottom colour at offset
        /// 1.
        /// </summary>
        private static LinearGradientBrush CreateVerticalBrush(string top, string bottom)
        {
            var brush = new LinearGradientBrush
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(0, 1)
            };
            // A string that ColorConverter cannot parse throws during class initialisation, which
            // surfaces as TypeInitializationException on first use.
            brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(top), 0));
            brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(bottom), 1));
            // The brush is returned unfrozen and stays mutable. One instance is shared by every
            // element that uses the field, so changing it changes them all.
            return brush;
        }

        /// <summary>
        /// Works like the vertical helper, but the end point is (1,0), so the colour runs left to
        /// right across the full width of the element it paints.
        /// </summary>
        private static LinearGradientBrush CreateHorizontalBrush(string start, string end)
        {
            var brush = new LinearGradientBrush
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(1, 0)
            };
            brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(start), 0));
            brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(end), 1));
            return brush;
        }
    }
}
