/*
 * Training videos of this workstation. LoadAsync fetches the list; a failure keeps the earlier
 * items and leaves its message in LastError. MarkIzlemeAsync saves a watch state (1 started,
 * 2 completed, with an optional watched percentage) and reloads the list on success, so Items
 * carries the server's state afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Services;

public sealed class EgitimVideoService
{
    public IReadOnlyList<ClientEgitimVideoItemResponse> Items { get; private set; } = Array.Empty<ClientEgitimVideoItemResponse>();

    public string? LastError { get; private set; }

    public async Task LoadAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await AppContext.Current.Api.GetClientEgitimVideoListeAsync(
                new ClientEgitimVideoListeRequest { IstemciAnahtar = AppContext.Current.IstemciAnahtar },
                cancellationToken);
            if (!response.Success || response.Data is null)
            {
                LastError = response.Message ?? "Eğitim videoları alınamadı.";
                return;
            }

            Items = response.Data.Items ?? new List<ClientEgitimVideoItemResponse>();
            LastError = null;
        }
        catch (Exception ex)
        {
            LastError = ex.Message;
        }
    }

    public async Task<bool> MarkIzlemeAsync(int egitimVideoNo, byte izlenmis, byte? videoSure = null, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await AppContext.Current.Api.UpsertClientEgitimVideoIzlemeAsync(
                new ClientEgitimVideoIzlemeRequest
                {
                    IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                    EgitimVideoNo = egitimVideoNo,
                    Durum = izlenmis,
                    IzlemeYuzde = videoSure,
                },
                cancellationToken);
            if (!response.Success)
                return false;
        }
        catch (Exception)
        {
            return false;
        }

        await LoadAsync(cancellationToken);
        return true;
    }
}
