/*
 * Wraps two license renewal API calls, listing packages and creating an order, for the client key
 * held in AppContext. Both report API failures through a tuple of success flag, error text and
 * data. Both also return early without calling the API when the client key is blank.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Services;

/// <summary>Lisans yenileme modalı — paket listesi ve sipariş akışı.</summary>
public class LisansYenilemeService
{
    /// <summary>Aktif lisans paketleri.</summary>
    public async Task<(bool Success, string? Error, IReadOnlyList<ClientLisansYenilemePaketItemResponse>? Paketler)> GetPaketlerAsync(
        CancellationToken cancellationToken = default)
    {
        var istemciAnahtar = AppContext.Current.IstemciAnahtar;
        if (string.IsNullOrWhiteSpace(istemciAnahtar))
            return (false, "Istemci anahtari bulunamadi.", null);

        var request = new ClientLisansPaketlerRequest { IstemciAnahtar = istemciAnahtar };
        var response = await AppContext.Current.Api.GetClientLisansYenilemePaketlerAsync(request, cancellationToken);
        // An empty package list counts as failure, so Paketler is returned only when it holds at
        // least one item. The server message is used when present, otherwise a fixed text.
        if (!response.Success || response.Data == null || response.Data.Count == 0)
            return (false, response.Message ?? "Aktif lisans paketi bulunamadi.", null);

        return (true, null, response.Data);
    }

    public async Task<(bool Success, string? Error, ClientLisansSiparisOlusturResponse? Siparis)> CreateSiparisAsync(
        int paketNo,
        CancellationToken cancellationToken = default)
    {
        var istemciAnahtar = AppContext.Current.IstemciAnahtar;
        if (string.IsNullOrWhiteSpace(istemciAnahtar))
            return (false, "Istemci anahtari bulunamadi.", null);

        var request = new ClientLisansSiparisOlusturRequest
        {
            IstemciAnahtar = istemciAnahtar,
            PaketNo = paketNo,
        };

        var response = await AppContext.Current.Api.CreateClientLisansSiparisAsync(request, cancellationToken);
        // On failure this returns the server message, or a fixed text when the message is null; on
        // success it returns the created order data.
        if (!response.Success || response.Data == null)
            return (false, response.Message ?? "Siparis olusturulamadi.", null);

        return (true, null, response.Data);
    }
}
