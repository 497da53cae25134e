/*
 * Turns the editor's usable width into a column count, a card width and a total block width for
 * the label cards. Calculate subtracts the shell padding, then uses two columns when at least 736
 * remains and one otherwise. Stacked mode always gives one column and may keep a locked card
 * width. No state is kept, so equal inputs give equal results.
 */
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Helpers;

/// <summary>
/// Tarif Etiketi Two-Column Layout Calculator.
///
/// Pure function: (editorPanelWidth) → (Columns, CardWidth, BlockWidth).
///
/// Heuristik: Tek sütun modunda kart akış genişliği, editör genişliğini aşmaz.
/// Kart genişliği 360–560 aralığına sıkıştırılır; minimum GroupBox chrome
/// korunur ama akış genişliği editör ile uyumlu kalır.
/// </summary>
public static class TarifEtiketiLabelLayoutCalculator
{
    /// <summary>
    /// BlockWidth spans all cards plus the gap; with one column it equals CardWidth.
    /// </summary>
    public readonly record struct Result(int Columns, double CardWidth, double BlockWidth);

    /// <param name="editorPanelWidth">ScrollViewer viewport genişliği (padding düşülmüş olmalı).</param>
    /// <param name="preferStacked">AdminPanel gibi dikey tam genişlik düzeni: iki sütunu zorla kapat.</param>
    /// <param name="lockedCardWidth">Sabit kart genişliği (örn. AdminPanel 480) — edit transition'da width jump yok.</param>
    public static Result Calculate(double editorPanelWidth, bool preferStacked = false, double? lockedCardWidth = default)
    {
        var shellPadding = TarifEtiketiEditorTokens.SectionPadding.Left + TarifEtiketiEditorTokens.SectionPadding.Right + 32d;
        // Never negative, so a very narrow editor gives 0 and takes the single-column path.
        var availableWidth = Math.Max(0, editorPanelWidth - shellPadding);

        const double minTwoColumnWidth = 736d;
        const double minCardWidth = 360d;
        const double maxCardWidth = 480d;
        const double maxSingleCardWidth = 560d;
        const double columnGap = 16d;
        const int twoColumnCount = 2;

        if (availableWidth >= minTwoColumnWidth)
        {
            // Example: 800 available gives (800 − 16) / 2 = 392; 1000 gives 492, clamped to 480,
            // for a 976 block.
            var twoColumnCardWidth = Math.Clamp((availableWidth - columnGap) / twoColumnCount, minCardWidth, maxCardWidth);

            if (preferStacked)
            {
                var cardWidth = ResolveStackedCardWidth(availableWidth, twoColumnCardWidth, lockedCardWidth);
                return new Result(Columns: 1, CardWidth: cardWidth, BlockWidth: cardWidth);
            }

            var twoBlockWidth = (twoColumnCardWidth * twoColumnCount) + columnGap;
            return new Result(Columns: twoColumnCount, CardWidth: twoColumnCardWidth, BlockWidth: twoBlockWidth);
        }

        var stackedCardWidth = Math.Clamp(availableWidth, minCardWidth, maxSingleCardWidth);

        if (preferStacked && lockedCardWidth is { } lockedWidth)
        {
            // A locked width is capped by the available space and by 480 rather than 560, but
            // never drops below 360.
            stackedCardWidth = Math.Clamp(Math.Min(lockedWidth, availableWidth), minCardWidth, maxCardWidth);
        }

        return new Result(Columns: 1, CardWidth: stackedCardWidth, BlockWidth: stackedCardWidth);
    }

    private static double ResolveStackedCardWidth(double availableWidth, double twoColumnCardWidth, double? lockedCardWidth)
    {
        var targetWidth = lockedCardWidth ?? twoColumnCardWidth;
        var maxWidth = Math.Min(availableWidth, 480d);
        // Math.Max keeps the upper bound at least 360, since Math.Clamp throws when its minimum
        // exceeds its maximum.
        return Math.Clamp(targetWidth, 360d, Math.Max(360d, maxWidth));
    }
}
