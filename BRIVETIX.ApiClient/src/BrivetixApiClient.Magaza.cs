/*
 * The store, license-order and license-package members of IBrivetixApiClient that no part wrote
 * under their interface name: forwards to the parts that hold them, the rest sent to their
 * ApiConstants route. PDF answers come back as file bytes; any other answer is read as an
 * ApiResponse.
 */
using BRIVETIX.Shared.Constants;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient
{
    #region Mağaza (client)

    /// <summary>
    /// The client store calls written out here return ExecuteWithResponseAsync's task directly
    /// without awaiting it; each POSTs the request, wrapped by Json, to its ApiConstants.Magaza
    /// route and expects the named response type.
    /// </summary>
    public Task<ApiResponse<ClientMagazaKesfetResponse>> GetClientMagazaKesfetAsync(ClientMagazaKesfetRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<ClientMagazaKesfetResponse>(HttpMethod.Post, ApiConstants.Magaza.ClientKesfet, cancellationToken, Json(request));

    public Task<ApiResponse<ClientMagazaKampanyaResponse>> GetClientMagazaKampanyaAsync(ClientMagazaKampanyaRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<ClientMagazaKampanyaResponse>(HttpMethod.Post, ApiConstants.Magaza.ClientKampanya, cancellationToken, Json(request));

    public Task<ApiResponse<ClientMagazaSiparisListeResponse>> GetClientMagazaSiparisListeAsync(ClientMagazaSiparisListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<ClientMagazaSiparisListeResponse>(HttpMethod.Post, ApiConstants.Magaza.ClientSiparisListe, cancellationToken, Json(request));

    /// <summary>
    /// Forwards unchanged to CreateMagazaSiparisAsync.
    /// </summary>
    public Task<ApiResponse<ClientMagazaSiparisResponse>> CreateClientMagazaSiparisAsync(ClientMagazaSiparisOlusturRequest request, CancellationToken cancellationToken = default) => CreateMagazaSiparisAsync(request, cancellationToken);

    public Task<ApiResponse<ClientMagazaAbonelikListeResponse>> GetClientMagazaAbonelikListeAsync(ClientMagazaAbonelikListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<ClientMagazaAbonelikListeResponse>(HttpMethod.Post, ApiConstants.Magaza.ClientAbonelikListe, cancellationToken, Json(request));

    public Task<ApiResponse<ClientMagazaFaturaListeResponse>> GetClientMagazaFaturaListeAsync(ClientMagazaFaturaListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<ClientMagazaFaturaListeResponse>(HttpMethod.Post, ApiConstants.Magaza.ClientFaturaListe, cancellationToken, Json(request));

    /// <summary>
    /// Unlike its neighbours, this method awaits SendAsync itself so that the raw
    /// HttpResponseMessage reaches ReadPdfAsync; fatura.pdf is used only when the answer carries no
    /// Content-Disposition file name.
    /// </summary>
    public async Task<ApiResponse<ClientSozlesmePdfFileResponse>> DownloadClientMagazaFaturaPdfAsync(ClientMagazaFaturaIndirRequest request, CancellationToken cancellationToken = default)
        => await ReadPdfAsync(await SendAsync(HttpMethod.Post, ApiConstants.Magaza.ClientFaturaPdf, cancellationToken, Json(request)), "fatura.pdf", cancellationToken);

    public Task<ApiResponse<ClientMagazaSepetResponse>> GetClientMagazaSepetAsync(ClientMagazaSepetRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<ClientMagazaSepetResponse>(HttpMethod.Post, ApiConstants.Magaza.ClientSepet, cancellationToken, Json(request));

    /// <summary>
    /// Upserting a cart line goes to AddStoreCartItemAsync and removing one goes to
    /// ClientMagazaSepetKalemSilAsync; both answer with the whole cart as
    /// ClientMagazaSepetResponse.
    /// </summary>
    public Task<ApiResponse<ClientMagazaSepetResponse>> UpsertClientMagazaSepetKalemAsync(ClientMagazaSepetKalemRequest request, CancellationToken cancellationToken = default) => AddStoreCartItemAsync(request, cancellationToken);
    public Task<ApiResponse<ClientMagazaSepetResponse>> RemoveClientMagazaSepetKalemAsync(ClientMagazaSepetKalemSilRequest request, CancellationToken cancellationToken = default) => ClientMagazaSepetKalemSilAsync(request, cancellationToken);

    /// <summary>
    /// Clearing the cart reuses ClientMagazaSepetRequest, the same request type used to read it,
    /// and posts it to ClientSepetTemizle.
    /// </summary>
    public Task<ApiResponse<ClientMagazaSepetResponse>> ClearClientMagazaSepetAsync(ClientMagazaSepetRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<ClientMagazaSepetResponse>(HttpMethod.Post, ApiConstants.Magaza.ClientSepetTemizle, cancellationToken, Json(request));

    public Task<ApiResponse<ClientMagazaOdemeBaslatResponse>> InitializeClientMagazaOdemeAsync(ClientMagazaSiparisOdemeBaslatRequest request, CancellationToken cancellationToken = default) => ClientMagazaSiparisOdemeBaslatIstekYap(request, cancellationToken);
    /// <summary>
    /// The action string is passed through untouched, and nothing in this member checks or limits
    /// its value.
    /// </summary>
    public Task<ApiResponse<ClientMagazaAbonelikResponse>> UpdateClientMagazaAbonelikDurumAsync(string action, ClientMagazaAbonelikDurumRequest request, CancellationToken cancellationToken = default) => SetMagazaAbonelikDurumuAsync(action, request, cancellationToken);

    #endregion

    #region Mağaza (yönetim)

    /// <summary>
    /// The management store calls follow the same pattern: POST with a Json body for lists and
    /// saves, and GET for single records.
    /// </summary>
    public Task<ApiResponse<MagazaUrunListeResponse>> GetMagazaUrunListeAsync(MagazaUrunListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<MagazaUrunListeResponse>(HttpMethod.Post, ApiConstants.Magaza.UrunListe, cancellationToken, Json(request));

    /// <summary>
    /// UrunById is filled by replacing the literal {id} text, so that constant must contain it or
    /// the id never reaches the route; for example, id 42 turns the {id} in the template into 42.
    /// </summary>
    public Task<ApiResponse<MagazaUrunDetailResponse>> GetMagazaUrunByIdAsync(int id, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<MagazaUrunDetailResponse>(HttpMethod.Get, ApiConstants.Magaza.UrunById.Replace("{id}", id.ToString()), cancellationToken);

    /// <summary>
    /// Forwards to the SaveMagazaUrunAsync overload that takes an id, and passes its
    /// ApiResponse&lt;int&gt; back as is.
    /// </summary>
    public Task<ApiResponse<int>> UpdateMagazaUrunAsync(int id, SaveMagazaUrunRequest request, CancellationToken cancellationToken = default) => SaveMagazaUrunAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteMagazaUrunAsync(int id, CancellationToken cancellationToken = default) => TopluSilRmaTicariOzellikAsync(id, cancellationToken);
    public Task<ApiResponse<MagazaSiparisListeResponse>> GetMagazaSiparisListeAsync(MagazaSiparisListeRequest request, CancellationToken cancellationToken = default) => MagazaSiparisListAsync(request, cancellationToken);

    public Task<ApiResponse<MngKargoGonderiResponse>> CreateMngKargoGonderiAsync(int siparisId, CancellationToken cancellationToken = default) => MngKargoGonderiOlusturAsync(siparisId, cancellationToken);

    /// <summary>
    /// The MNG routes are filled with string.Format, so their templates need a {0} placeholder; a
    /// named placeholder such as {id} would make string.Format throw a FormatException.
    /// </summary>
    public Task<ApiResponse<MngKargoEtiketResponse>> GetMngKargoEtiketAsync(int siparisId, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<MngKargoEtiketResponse>(HttpMethod.Get, string.Format(ApiConstants.Magaza.SiparisMngEtiket, siparisId), cancellationToken);

    /// <summary>
    /// Sync and cancel are POSTs with no content argument, so only the order id in the route
    /// identifies the shipment.
    /// </summary>
    public Task<ApiResponse<MngKargoGonderiResponse>> SyncMngKargoTakipAsync(int siparisId, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<MngKargoGonderiResponse>(HttpMethod.Post, string.Format(ApiConstants.Magaza.SiparisMngSenkron, siparisId), cancellationToken);

    public Task<ApiResponse<MngKargoGonderiResponse>> CancelMngKargoGonderiAsync(int siparisId, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<MngKargoGonderiResponse>(HttpMethod.Post, string.Format(ApiConstants.Magaza.SiparisMngIptal, siparisId), cancellationToken);

    public Task<ApiResponse<MagazaDashboardResponse>> GetMagazaDashboardAsync(CancellationToken cancellationToken = default) => MagazaDashboardAsync(cancellationToken);

    public Task<ApiResponse<MagazaSlaytListeResponse>> GetMagazaSlaytListeAsync(MagazaSlaytListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<MagazaSlaytListeResponse>(HttpMethod.Post, ApiConstants.Magaza.SlaytListe, cancellationToken, Json(request));

    public Task<ApiResponse<MagazaSlaytDetailResponse>> GetMagazaSlaytByIdAsync(int id, CancellationToken cancellationToken = default) => MagazaSlaytDetailAsync(id, cancellationToken);

    /// <summary>
    /// Creating a slide posts to SlaytBase with no id, while UpdateMagazaSlaytAsync below calls the
    /// other SaveMagazaSlaytAsync overload, the one taking an id.
    /// </summary>
    public Task<ApiResponse<int>> SaveMagazaSlaytAsync(SaveMagazaSlaytRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<int>(HttpMethod.Post, ApiConstants.Magaza.SlaytBase, cancellationToken, Json(request));

    public Task<ApiResponse<int>> UpdateMagazaSlaytAsync(int id, SaveMagazaSlaytRequest request, CancellationToken cancellationToken = default) => SaveMagazaSlaytAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteMagazaSlaytAsync(int id, CancellationToken cancellationToken = default) => TopluSilRmaTemsilciAsync(id, cancellationToken);
    public Task<ApiResponse<MagazaKategoriListeResponse>> GetMagazaKategoriListeAsync(CancellationToken cancellationToken = default) => MagazaKategoriListAsync(cancellationToken);
    public Task<ApiResponse<MagazaKategoriListItemResponse>> GetMagazaKategoriByIdAsync(int id, CancellationToken cancellationToken = default) => MagazaKategoriListItemAsync(id, cancellationToken);

    /// <summary>
    /// Categories are split the same way: this overload posts to KategoriBase, and
    /// UpdateMagazaKategoriAsync uses the overload that takes an id.
    /// </summary>
    public Task<ApiResponse<int>> SaveMagazaKategoriAsync(SaveMagazaKategoriRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<int>(HttpMethod.Post, ApiConstants.Magaza.KategoriBase, cancellationToken, Json(request));

    public Task<ApiResponse<int>> UpdateMagazaKategoriAsync(int id, SaveMagazaKategoriRequest request, CancellationToken cancellationToken = default) => SaveMagazaKategoriAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteMagazaKategoriAsync(int id, CancellationToken cancellationToken = default) => TopluSilRmaHoufyAsync(id, cancellationToken);
    public Task<ApiResponse<MagazaAbonelikListeResponse>> GetMagazaAbonelikListeAsync(MagazaAbonelikListeRequest request, CancellationToken cancellationToken = default) => MagazaAbonelikListAsync(request, cancellationToken);
    public Task<ApiResponse<MagazaFaturaListeResponse>> GetMagazaFaturaListeAsync(MagazaFaturaListeRequest request, CancellationToken cancellationToken = default) => MagazaFaturaListAsync(request, cancellationToken);
    /// <summary>
    /// The admin invoice download forwards the id to ClientSozlesmePdfIndirAsync and answers with
    /// the same ClientSozlesmePdfFileResponse shape as the client download.
    /// </summary>
    public Task<ApiResponse<ClientSozlesmePdfFileResponse>> DownloadMagazaAdminFaturaPdfAsync(int id, CancellationToken cancellationToken = default) => ClientSozlesmePdfIndirAsync(id, cancellationToken);
    public Task<ApiResponse<MagazaAyarResponse>> GetMagazaAyarAsync(CancellationToken cancellationToken = default) => MagazaAyarAsync(cancellationToken);

    /// <summary>
    /// Saving settings answers ApiResponse&lt;bool&gt;, while reading them goes through
    /// GetMagazaAyarAsync, which forwards to MagazaAyarAsync.
    /// </summary>
    public Task<ApiResponse<bool>> SaveMagazaAyarAsync(SaveMagazaAyarRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<bool>(HttpMethod.Post, ApiConstants.Magaza.Ayar, cancellationToken, Json(request));

    #endregion

    #region Lisans siparişleri / yenileme paketleri

    public Task<ApiResponse<LisansHavaleSiparisListeResponse>> GetLisansSiparisListeAsync(LisansHavaleSiparisListeRequest request, CancellationToken cancellationToken = default) => PostLisansHavaleSiparisListeAsync(request, cancellationToken);
    public Task<ApiResponse<LisansHavaleSiparisDetailResponse>> GetLisansSiparisByIdAsync(int id, CancellationToken cancellationToken = default) => GetLisansHavaleSiparisByIdAsync(id, cancellationToken);
    /// <summary>
    /// The stream and file name are handed on unchanged; this member neither reads nor disposes the
    /// stream.
    /// </summary>
    public Task<ApiResponse<LisansHavaleSiparisDetailResponse>> UploadLisansSiparisBelgeAsync(int id, Stream fileStream, string fileName, CancellationToken cancellationToken = default) => UploadLicenseOrderFileAsync(id, fileStream, fileName, cancellationToken);
    /// <summary>
    /// Approve sends only the id, while reject also carries a ReddetLisansHavaleSiparisRequest;
    /// both answer with LisansHavaleSiparisDetailResponse.
    /// </summary>
    public Task<ApiResponse<LisansHavaleSiparisDetailResponse>> OnaylaLisansSiparisAsync(int id, CancellationToken cancellationToken = default) => SipariyiOnaylaAsync(id, cancellationToken);
    public Task<ApiResponse<LisansHavaleSiparisDetailResponse>> ReddetLisansSiparisAsync(int id, ReddetLisansHavaleSiparisRequest request, CancellationToken cancellationToken = default) => SipariyiReddetAsync(id, request, cancellationToken);

    /// <summary>
    /// Returns a raw stream tuple rather than an ApiResponse, so a failed request yields three
    /// nulls with no error text, and callers must check Stream for null before use.
    /// </summary>
    public async Task<(Stream Stream, string FileName, string ContentType)> DownloadLisansSiparisBelgeAsync(int id, CancellationToken cancellationToken = default)
    {
        // The Belge template is filled with string.Format, so it needs a {0} placeholder for the
        // id.
        var response = await SendAsync(HttpMethod.Get, string.Format(ApiConstants.LisansSiparis.Belge, id), cancellationToken);
        if (!response.IsSuccessStatusCode)
            return (null, null, null);

        // Quotes around the header's file name are trimmed, so a quoted report.pdf becomes
        // report.pdf; without the header the fallback has no extension, and id 9 gives
        // lisans_siparis_9.
        var fileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('"') ?? $"lisans_siparis_{id}";
        // A missing Content-Type falls back to application/octet-stream, so callers always get a
        // media type on success.
        var contentType = response.Content.Headers.ContentType?.MediaType ?? "application/octet-stream";
        // The response is not disposed here, so the returned stream stays readable, and disposing
        // it is left to the caller.
        return (await response.Content.ReadAsStreamAsync(cancellationToken), fileName, contentType);
    }

    /// <summary>
    /// Create and update use separate SaveLisansYenilemePaketAsync overloads: without an id the
    /// answer is the package detail, and with an id it is only a bool.
    /// </summary>
    public Task<ApiResponse<LisansYenilemePaketListeResponse>> GetLisansYenilemePaketListeAsync(LisansYenilemePaketListeRequest request, CancellationToken cancellationToken = default) => PostLisansYenilemePaketListeAsync(request, cancellationToken);
    public Task<ApiResponse<LisansYenilemePaketDetailResponse>> CreateLisansYenilemePaketAsync(SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default) => SaveLisansYenilemePaketAsync(request, cancellationToken);
    public Task<ApiResponse<bool>> UpdateLisansYenilemePaketAsync(int id, SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default) => SaveLisansYenilemePaketAsync(id, request, cancellationToken);
    /// <summary>
    /// Forwards the id unchanged to DeleteRmaSiparisTanimAsync.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteLisansYenilemePaketAsync(int id, CancellationToken cancellationToken = default) => DeleteRmaSiparisTanimAsync(id, cancellationToken);

    #endregion

    /// <summary>A PDF answer becomes its bytes and file name; any other answer is read as an ApiResponse.</summary>
    private static async Task<ApiResponse<ClientSozlesmePdfFileResponse>> ReadPdfAsync(HttpResponseMessage response, string fileName, CancellationToken cancellationToken)
    {
        // A non-success status is read by Deserialize even if the body is a PDF, and a success
        // whose media type is not application/pdf (compared ignoring case, so APPLICATION/PDF also
        // matches) is read the same way, as with a JSON body sent with status 200.
        if (!response.IsSuccessStatusCode || !string.Equals(response.Content.Headers.ContentType?.MediaType, BrivetixApiMimeTypes.ApplicationPdf, StringComparison.OrdinalIgnoreCase))
            return await Deserialize<ClientSozlesmePdfFileResponse>(response, cancellationToken);

        // Success is set here by the client itself, since a PDF body carries no ApiResponse
        // envelope; the header's file name, with its quotes trimmed, is used in place of the given
        // fallback when present.
        return new ApiResponse<ClientSozlesmePdfFileResponse>
        {
            Success = true,
            Data = new ClientSozlesmePdfFileResponse
            {
                Content = await response.Content.ReadAsByteArrayAsync(cancellationToken),
                FileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('"') ?? fileName
            }
        };
    }
}
