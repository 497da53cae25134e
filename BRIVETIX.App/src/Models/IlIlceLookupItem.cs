/*
 * One province or district in the account page's pickers: its number and name.
 */
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Models;

public sealed class IlIlceLookupItem
{
    public int No { get; init; }

    public string Ad { get; init; } = string.Empty;

    public static IlIlceLookupItem FromResponse(IlIlceLookupItemResponse item) => new()
    {
        No = item.No,
        Ad = item.Ad ?? string.Empty
    };
}
