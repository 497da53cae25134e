/*
 * Pairs a list of matched item strings with a separately supplied total count, as an immutable
 * record.
 */
namespace BRIVETIX.App.Helpers;

/// <summary>Müşterideki/yerel veritabanındaki ilaç örnekleri: gösterilen liste + eşleşen toplam satır sayısı.</summary>
public sealed record ClientIlacSearchMatches(IReadOnlyList<string> Items, int TotalCount)
{
    /// <summary>
    /// Created once and returned on every access, so all callers share the same instance.
    /// </summary>
    public static ClientIlacSearchMatches Empty { get; } = new([], 0);
}
