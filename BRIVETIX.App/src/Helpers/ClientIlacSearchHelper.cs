/*
 * The drug search behind every drug name input of the app. SearchMatchesAsync asks the API for
 * this pharmacy's drugs matching the typed text and shows each as "NAME (BARCODE)"; ExtractDrugName
 * and ExtractBarkod take such an entry apart again when the user picks it. Text without a barcode
 * in trailing brackets is returned as the name, with no barcode.
 */
using System.Text.RegularExpressions;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Helpers;

public static partial class ClientIlacSearchHelper
{
    /// <summary>
    /// A failed call gives no matches; the total is the server's count of all matching drugs,
    /// which may exceed the rows returned.
    /// </summary>
    public static async Task<ClientIlacSearchMatches> SearchMatchesAsync(string query, CancellationToken cancellationToken)
    {
        var response = await AppContext.Current.Api.SearchClientIlacAsync(
            new ClientIlacAraRequest
            {
                IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                Arama = query
            },
            cancellationToken);

        if (!response.Success || response.Data is null)
            return ClientIlacSearchMatches.Empty;

        var items = response.Data.Items
            .Where(i => !string.IsNullOrWhiteSpace(i.IlacAdi))
            .Select(i => string.IsNullOrWhiteSpace(i.Barkod) ? i.IlacAdi!.Trim() : $"{i.IlacAdi!.Trim()} ({i.Barkod.Trim()})")
            .ToList();
        return new ClientIlacSearchMatches(items, Math.Max(response.Data.ToplamSayi, items.Count));
    }

    /// <summary>"PAROL 500 MG (8699546090011)" gives "PAROL 500 MG"; null gives "".</summary>
    public static string ExtractDrugName(string? display)
    {
        if (string.IsNullOrWhiteSpace(display))
            return string.Empty;

        var match = TrailingBarkod().Match(display);
        return (match.Success ? display[..match.Index] : display).Trim();
    }

    /// <summary>"PAROL 500 MG (8699546090011)" gives "8699546090011"; no trailing barcode gives null.</summary>
    public static string? ExtractBarkod(string? display)
    {
        if (string.IsNullOrWhiteSpace(display))
            return null;

        var match = TrailingBarkod().Match(display);
        return match.Success ? match.Groups[1].Value : null;
    }

    [GeneratedRegex(@"\s*\((\d{8,14})\)\s*$")]
    private static partial Regex TrailingBarkod();
}
