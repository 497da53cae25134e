/*
 * Announcements of this workstation: LoadAsync fetches the list and the unread count with the
 * workstation key, MarkOkunduAsync tells the server a message was read and, once it accepts,
 * marks the item read and lowers the unread count. A failed load keeps the earlier list, and a
 * failed call never throws, because the screen calls both from event handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Services;

public sealed class BilgilendirmeService
{
    public IReadOnlyList<ClientBilgilendirmeItemResponse> Items { get; private set; } = Array.Empty<ClientBilgilendirmeItemResponse>();

    public int OkunmamisSayisi { get; private set; }

    public async Task LoadAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await AppContext.Current.Api.GetClientBilgilendirmeListeAsync(AppContext.Current.IstemciAnahtar, cancellationToken);
            if (!response.Success || response.Data is null)
                return;

            Items = response.Data.Items ?? Array.Empty<ClientBilgilendirmeItemResponse>();
            OkunmamisSayisi = response.Data.OkunmamisSayisi;
        }
        catch (Exception)
        {
            // Önceki liste korunur.
        }
    }

    public async Task<bool> MarkOkunduAsync(int bilgilendirmeNo, CancellationToken cancellationToken = default)
    {
        try
        {
            var response = await AppContext.Current.Api.MarkClientBilgilendirmeOkunduAsync(
                bilgilendirmeNo,
                new ClientBilgilendirmeOkunduRequest { IstemciAnahtar = AppContext.Current.IstemciAnahtar },
                cancellationToken);
            if (!response.Success)
                return false;
        }
        catch (Exception)
        {
            return false;
        }

        var item = Items.FirstOrDefault(x => x.No == bilgilendirmeNo);
        if (item is { Okundu: false })
        {
            item.Okundu = true;
            OkunmamisSayisi = Math.Max(0, OkunmamisSayisi - 1);
        }

        return true;
    }
}
