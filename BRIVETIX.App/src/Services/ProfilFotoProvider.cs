/*
 * Holds the account's profile photo for every view that shows the avatar. RefreshFromApiAsync asks
 * the account call for the photo's path and version; LoadFromApiAsync downloads the photo from the
 * API host unless that same path and version is already shown, and a blank path clears it.
 * A failed download keeps the photo shown; only the caller's cancellation ends it. ApplyBytes shows an image at once (for example the
 * photo just uploaded). Changed is raised whenever CurrentImage changes; ApplyToBrush puts it
 * into a view's brush.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BRIVETIX.App.Config;
using BRIVETIX.ApiClient;

namespace BRIVETIX.App.Services;

public sealed class ProfilFotoProvider
{
    private static readonly Lazy<HttpClient> Http = new(() =>
    {
        var handler = new HttpClientHandler();
        BrivetixApiClientFactory.ConfigureDevelopmentServerCertificate(handler, AppConfig.BrivetixApi.BaseUrl);
        return new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(30) };
    });

    /// <summary>Path and version of the photo now shown; null when none came from the API.</summary>
    private string? _yuklenenAnahtar;

    public static ProfilFotoProvider Current { get; } = new();

    public ImageSource? CurrentImage { get; private set; }

    public event EventHandler? Changed;

    public async Task RefreshFromApiAsync(CancellationToken cancellationToken = default)
    {
        var response = await AppContext.Current.Api.GetClientHesapAsync(AppContext.Current.IstemciAnahtar, cancellationToken);
        if (response.Success && response.Data is not null)
            await LoadFromApiAsync(response.Data.ProfilFotoYol, response.Data.ProfilFotoSurum, cancellationToken);
    }

    /// <summary>
    /// The version only tells one upload of the same path from the next, so it is taken as it comes
    /// and only written into the download address.
    /// </summary>
    public async Task LoadFromApiAsync(string? yol, object? surum, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(yol))
        {
            _yuklenenAnahtar = null;
            if (CurrentImage is not null)
                SetImage(null);
            return;
        }

        var anahtar = yol.Trim() + "|" + surum;
        if (anahtar == _yuklenenAnahtar && CurrentImage is not null)
            return;

        var adres = Uri.TryCreate(yol.Trim(), UriKind.Absolute, out var mutlak) && mutlak.Scheme.StartsWith("http", StringComparison.OrdinalIgnoreCase)
            ? mutlak.ToString()
            : AppConfig.BrivetixApi.BaseUrl.TrimEnd('/') + "/" + yol.Trim().TrimStart('/');
        if (surum is not null)
            adres += (adres.Contains('?') ? "&" : "?") + "v=" + Uri.EscapeDataString(surum.ToString() ?? string.Empty);

        try
        {
            ApplyBytes(await Http.Value.GetByteArrayAsync(adres, cancellationToken));
        }
        catch (Exception) when (!cancellationToken.IsCancellationRequested)
        {
            // The photo is not essential: after a failed or timed-out download, or bytes that are
            // not an image, the one shown stays and the caller's own steps go on.
            return;
        }

        _yuklenenAnahtar = anahtar;
    }

    public void ApplyBytes(byte[] bytes)
    {
        var bitmap = new BitmapImage();
        bitmap.BeginInit();
        bitmap.CacheOption = BitmapCacheOption.OnLoad;
        bitmap.StreamSource = new MemoryStream(bytes);
        bitmap.EndInit();
        bitmap.Freeze();
        _yuklenenAnahtar = null;
        SetImage(bitmap);
    }

    public static void ApplyToBrush(ImageBrush brush, ImageSource? image) => brush.ImageSource = image;

    private void SetImage(ImageSource? image)
    {
        CurrentImage = image;
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
