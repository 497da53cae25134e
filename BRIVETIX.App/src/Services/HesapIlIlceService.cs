/*
 * Fetches province and district lookup lists from the client API and keeps them in memory. The
 * province list is held in one field, and district lists are kept per province number. Each load
 * returns the cached list when one exists and calls the API only on a miss. A failed or empty
 * response throws InvalidOperationException with the server message or a fallback text, and leaves
 * the cache as it was.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Services;

/// <summary>Hesap Bilgileri il / ilçe lookup.</summary>
public sealed class HesapIlIlceService
{
    /// <summary>
    /// Only successful loads are stored here, so a province whose load failed is fetched again on
    /// the next request.
    /// </summary>
    private readonly Dictionary<int, IReadOnlyList<IlIlceLookupItem>> _ilceCache = new();
    private IReadOnlyList<IlIlceLookupItem> _iller = System.Array.Empty<IlIlceLookupItem>();

    public IReadOnlyList<IlIlceLookupItem> Iller => _iller;

    public async Task<IReadOnlyList<IlIlceLookupItem>> LoadIllerAsync(CancellationToken cancellationToken = default)
    {
        // An empty province list counts as not loaded, so an API that returns zero provinces is
        // called again every time.
        if (_iller.Count > 0)
            return _iller;

        var response = await AppContext.Current.Api.GetClientHesapIllerAsync(cancellationToken);
        if (!response.Success || response.Data == null)
            throw new System.InvalidOperationException(response.Message ?? "Il listesi yuklenemedi.");

        _iller = response.Data.Select(IlIlceLookupItem.FromResponse).ToList();
        return _iller;
    }

    public async Task<IReadOnlyList<IlIlceLookupItem>> LoadIlcelerAsync(int ilNo, CancellationToken cancellationToken = default)
    {
        if (_ilceCache.TryGetValue(ilNo, out var cached))
            return cached;

        var response = await AppContext.Current.Api.GetClientHesapIlcelerAsync(ilNo, cancellationToken);
        if (!response.Success || response.Data == null)
            throw new System.InvalidOperationException(response.Message ?? "Ilce listesi yuklenemedi.");

        var list = response.Data.Select(IlIlceLookupItem.FromResponse).ToList();
        _ilceCache[ilNo] = list;
        return list;
    }

    /// <summary>
    /// Clears only the districts; the province list stays cached for the life of this instance.
    /// </summary>
    public void InvalidateIlceCache() => _ilceCache.Clear();
}
