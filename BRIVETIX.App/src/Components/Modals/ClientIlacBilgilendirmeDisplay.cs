/*
 * Display rules for the drug information texts: a field the server has not filled yet is shown
 * with the marker text "Bu alan güncellenmektedir", in italics.
 */
namespace BRIVETIX.App.Components.Modals;

public static class ClientIlacBilgilendirmeDisplay
{
    private const string BosAlanMetni = "Bu alan güncellenmektedir";

    /// <summary>True for blank text or the empty-field marker (trimmed, ignoring case).</summary>
    public static bool IsBosAlan(string? text) =>
        string.IsNullOrWhiteSpace(text)
        || string.Equals(text.Trim(), BosAlanMetni, StringComparison.CurrentCultureIgnoreCase);
}
