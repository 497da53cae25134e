/*
 * An immutable description of one side-menu row: Key identifies it for clicks and highlighting,
 * Title and IconSource are shown, and the spacing fields set the gap or divider above it.
 */
namespace BRIVETIX.App.Components.Navigation;

public sealed class ContextSideMenuEntry
{
    public required string Key { get; init; }
    public required string Title { get; init; }
    public required string IconSource { get; init; }

    /// <summary>
    /// Önceki öğenin altından ek dikey boşluk (px).
    /// </summary>
    public double SectionTopSpacing { get; init; }

    /// <summary>
    /// Bu öğenin üstüne ince çizgi + satır boşluğu (grup ayrımı).
    /// </summary>
    public bool ShowSectionDividerBefore { get; init; }
}
