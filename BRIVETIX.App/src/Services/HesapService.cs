/*
 * Loads and saves the current client's account data through the app-wide API client, using the
 * client key held by AppContext. LoadAsync stores the response in Current and refreshes the
 * profile photo provider. SaveAsync and UploadProfilFotoAsync call LoadAsync again after a
 * success, so Current reflects the server state after a change. BuildErrorMessage turns failures
 * into a single message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.App.Models;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Services;

/// <summary>FrmHesapBilgileri — API okuma / kaydetme ve validasyon çözümleme.</summary>
public sealed class HesapService
{
    public ClientHesapResponse? Current { get; private set; }
    public bool IsLoaded { get; private set; }

    public async Task LoadAsync(CancellationToken cancellationToken = default)
    {
        var response = await AppContext.Current.Api.GetClientHesapAsync(
            AppContext.Current.IstemciAnahtar,
            cancellationToken);

        // A failed or empty response drops the previous data instead of keeping it, leaving
        // Current null and IsLoaded false.
        if (response.Success && response.Data != null)
        {
            Current = response.Data;
            IsLoaded = true;
            await ProfilFotoProvider.Current.LoadFromApiAsync(
                response.Data.ProfilFotoYol,
                response.Data.ProfilFotoSurum,
                cancellationToken);
        }
        else
        {
            Current = null;
            IsLoaded = false;
        }
    }

    public async Task<HesapSaveResult> SaveAsync(ClientHesapUpdateRequest request, CancellationToken cancellationToken = default)
    {
        // The key is always overwritten from AppContext, whatever the caller put in the request.
        request.IstemciAnahtar = AppContext.Current.IstemciAnahtar;
        var response = await AppContext.Current.Api.UpdateClientHesapAsync(request, cancellationToken);

        if (response.Success)
        {
            // The reload runs before Ok is returned; a reload that does not succeed leaves Current
            // null and IsLoaded false.
            await LoadAsync(cancellationToken);
            return HesapSaveResult.Ok();
        }

        return HesapSaveResult.Fail(BuildErrorMessage(response.Message, response.Errors), response.Errors);
    }

    /// <summary>
    /// Prefers the validation messages, joined with single spaces with blank ones skipped (for
    /// example "A", "", "B" gives "A B"). If that yields nothing, it uses the top-level message,
    /// and a fixed text when that is also blank.
    /// </summary>
    private static string BuildErrorMessage(string? message, IList<ValidationErrorItem>? errors)
    {
        if (errors != null && errors.Count > 0)
        {
            var joined = string.Join(" ", errors.Select(e => e.Message).Where(m => !string.IsNullOrWhiteSpace(m)));
            if (!string.IsNullOrWhiteSpace(joined))
                return joined;
        }

        return string.IsNullOrWhiteSpace(message) ? "Hesap bilgileri kaydedilemedi." : message!;
    }

    public async Task<(bool Success, string? Error)> UploadProfilFotoAsync(byte[] jpegBytes, CancellationToken cancellationToken = default)
    {
        await using var stream = new MemoryStream(jpegBytes);
        var response = await AppContext.Current.Api.UploadClientProfilFotoAsync(
            AppContext.Current.IstemciAnahtar,
            stream,
            "profil.jpg",
            cancellationToken);

        if (!response.Success || response.Data == null)
            return (false, BuildErrorMessage(response.Message, response.Errors));

        // The uploaded bytes are shown at once, then the photo is reloaded from the path and
        // version the server returned, and finally the whole account is reloaded.
        ProfilFotoProvider.Current.ApplyBytes(jpegBytes);
        await ProfilFotoProvider.Current.LoadFromApiAsync(
            response.Data.ProfilFotoYol,
            response.Data.ProfilFotoSurum,
            cancellationToken);
        await LoadAsync(cancellationToken);
        return (true, null);
    }
}
