/*
 * The pharmacy-app (client) members of IBrivetixApiClient that no part wrote under their interface
 * name: forwards to the parts that hold them, the rest sent to their ApiConstants route. Reads
 * that the routes give as GET carry the client key in the query; every other client call carries
 * it in its JSON body, where RequestEncryptionHandler can encrypt it.
 */
using BRIVETIX.Shared.Constants;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient
{
    #region Güncelleme / ayarlar

    public async Task<ApiResponse<ClientGuncellemeKontrolResponse>> ClientGuncellemeKontrolAsync(string istemciAnahtar, string mevcutSurum, string kanal = null, string platform = null, string arch = null, CancellationToken cancellationToken = default)
    {
        var path = Query(ApiConstants.ClientGuncelleme.Kontrol, ("istemciAnahtar", istemciAnahtar), ("mevcutSurum", mevcutSurum), ("kanal", kanal), ("platform", platform), ("arch", arch));
        return await ExecuteWithResponseAsync<ClientGuncellemeKontrolResponse>(HttpMethod.Get, path, cancellationToken);
    }

    public Task<string> IndirGuncellemeDosyaAsync(int guncellemeNo, string istemciAnahtar, string hedefDosyaYolu, Action<int, long, long> indirmeIlerleme = null, CancellationToken cancellationToken = default)
        => IstemciInstallerIndir(guncellemeNo, istemciAnahtar, hedefDosyaYolu, indirmeIlerleme, cancellationToken);

    public Task<ApiResponse<KurulumSurumListResponse>> GetKurulumSurumlerAsync(string kanal = null, string platform = null, string arch = null, CancellationToken cancellationToken = default)
        => GetKurulumSurumListAsync(kanal, platform, arch, cancellationToken);

    public Task<ApiResponse<AyarListeResponse>> GetClientFirmaAyarAsync(string istemciAnahtar, CancellationToken cancellationToken = default) => GetByKeyAsync<AyarListeResponse>(ApiConstants.ClientAyar.FirmaGet, istemciAnahtar, cancellationToken);
    public Task<ApiResponse<bool>> SaveClientFirmaAyarAsync(ClientAyarRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<bool, ClientAyarRequest>(ApiConstants.ClientAyar.FirmaSave, request, cancellationToken);
    public Task<ApiResponse<AyarListeResponse>> GetClientIstemciAyarAsync(string istemciAnahtar, CancellationToken cancellationToken = default) => GetByKeyAsync<AyarListeResponse>(ApiConstants.ClientAyar.IstemciGet, istemciAnahtar, cancellationToken);
    public Task<ApiResponse<int>> SaveClientIstemciAyarAsync(ClientAyarRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<int, ClientAyarRequest>(ApiConstants.ClientAyar.IstemciSave, request, cancellationToken);
    public Task<ApiResponse<SyncAyarDefaultsResponse>> SyncClientAyarDefaultsAsync(ClientAyarRequest request, CancellationToken cancellationToken = default) => SyncAyarDefaultsAsync(request, cancellationToken);
    public Task<ApiResponse<ClientFirmaVeriGonderimResponse>> GetClientFirmaVeriGonderimAsync(string istemciAnahtar, CancellationToken cancellationToken = default) => GetByKeyAsync<ClientFirmaVeriGonderimResponse>(ApiConstants.ClientFirma.VeriGonderim, istemciAnahtar, cancellationToken);

    #endregion

    #region Reçete / elden satış / rapor

    public Task<ApiResponse<ClientReceteKaydetResponse>> SaveClientReceteAsync(ClientReceteKaydetRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientReceteKaydetResponse, ClientReceteKaydetRequest>(ApiConstants.ClientRecete.Kaydet, request, cancellationToken);
    public Task<ApiResponse<ClientEldenSatisKaydetResponse>> SaveClientEldenSatisAsync(ClientEldenSatisKaydetRequest request, CancellationToken cancellationToken = default) => ClientEldenSatisKaydetAsync(request, cancellationToken);
    public Task<ApiResponse<ClientRaporOlayIngestResponse>> IngestClientRaporOlayAsync(ClientRaporOlayIngestRequest request, CancellationToken cancellationToken = default) => ClientRaporOlayIngestIstekYap(request, cancellationToken);
    public Task<ApiResponse<ClientRaporOzetPullResponse>> PullClientRaporOzetAsync(ClientRaporOzetPullRequest request, CancellationToken cancellationToken = default) => RaporOzetPullAsync(request, cancellationToken);
    public Task<ApiResponse<ClientCokmeRaporIngestResponse>> IngestClientCokmeRaporAsync(ClientCokmeRaporIngestRequest request, CancellationToken cancellationToken = default) => ClientCokmeRaporIngestIstekYap(request, cancellationToken);

    public Task<ApiResponse<ClientReceteDetayResponse>> GetClientReceteByIdAsync(string istemciAnahtar, int receteNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<ClientReceteDetayResponse>(HttpMethod.Get, Query(string.Format(ApiConstants.ClientRecete.ById, receteNo), ("istemciAnahtar", istemciAnahtar)), cancellationToken);

    public Task<ApiResponse<IReadOnlyList<ClientReceteOzetResponse>>> GetClientReceteListeAsync(string istemciAnahtar, int take = 50, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<ClientReceteOzetResponse>>(HttpMethod.Get, Query(ApiConstants.ClientRecete.Liste, ("istemciAnahtar", istemciAnahtar), ("take", take)), cancellationToken);

    #endregion

    #region İlaç

    public Task<ApiResponse<ClientIlacAraResponse>> SearchClientIlacAsync(ClientIlacAraRequest request, CancellationToken cancellationToken = default) => ClientIlacAraAsync(request, cancellationToken);
    public Task<ApiResponse<ClientIlacKullanimBilgiResponse>> GetClientIlacKullanimBilgiAsync(ClientIlacKullanimBilgiRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientIlacKullanimBilgiResponse, ClientIlacKullanimBilgiRequest>(ApiConstants.ClientIlac.KullanimBilgi, request, cancellationToken);
    public Task<ApiResponse<ClientIlacBilgilendirmeResponse>> GetClientIlacBilgilendirmeAsync(ClientIlacBilgilendirmeRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientIlacBilgilendirmeResponse, ClientIlacBilgilendirmeRequest>(ApiConstants.ClientIlac.Bilgilendirme, request, cancellationToken);
    public Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> GetClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeGetRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientIlacTarifOzellestirmeResponse, ClientIlacTarifOzellestirmeGetRequest>(ApiConstants.ClientIlac.TarifOzellestirmeGet, request, cancellationToken);
    public Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> DeleteClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeDeleteRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientIlacTarifOzellestirmeResponse, ClientIlacTarifOzellestirmeDeleteRequest>(ApiConstants.ClientIlac.TarifOzellestirmeDelete, request, cancellationToken);
    public Task<ApiResponse<ClientIlacTarifOzellestirmeListeResponse>> GetClientIlacTarifOzellestirmeListeAsync(ClientIlacTarifOzellestirmeListeRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientIlacTarifOzellestirmeListeResponse, ClientIlacTarifOzellestirmeListeRequest>(ApiConstants.ClientIlac.TarifOzellestirmeListe, request, cancellationToken);
    public Task<ApiResponse<ClientIlacTarifOzellestirmeTopluSilResponse>> BulkDeleteClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeTopluSilRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientIlacTarifOzellestirmeTopluSilResponse, ClientIlacTarifOzellestirmeTopluSilRequest>(ApiConstants.ClientIlac.TarifOzellestirmeTopluSil, request, cancellationToken);
    public Task<ApiResponse<ClientIlacGeriBildirimResponse>> CreateClientIlacGeriBildirimAsync(ClientIlacGeriBildirimRequest request, CancellationToken cancellationToken = default) => CreateIlacGeriBildirimAsync(request, cancellationToken);
    public Task<ApiResponse<ClientIlacGeriBildirimDurumResponse>> GetClientIlacGeriBildirimDurumAsync(ClientIlacGeriBildirimDurumRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientIlacGeriBildirimDurumResponse, ClientIlacGeriBildirimDurumRequest>(ApiConstants.ClientIlac.GeriBildirimDurum, request, cancellationToken);
    public Task<ApiResponse<ClientVademecumOneriResponse>> GetClientVademecumOneriAsync(ClientVademecumOneriRequest request, CancellationToken cancellationToken = default) => ClientVademecumOneriGonderAsync(request, cancellationToken);
    public Task<ApiResponse<ClientEmanetVerResponse>> CreateClientEmanetVerAsync(ClientEmanetVerRequest request, CancellationToken cancellationToken = default) => CreateEmanetVerAsync(request, cancellationToken);

    #endregion

    #region Hesap / lisans / eğitim / bilgilendirme / fırsat

    public Task<ApiResponse<ClientHesapResponse>> GetClientHesapAsync(string istemciAnahtar, CancellationToken cancellationToken = default) => GetByKeyAsync<ClientHesapResponse>(ApiConstants.ClientHesap.Get, istemciAnahtar, cancellationToken);
    public Task<ApiResponse<bool>> UpdateClientHesapAsync(ClientHesapUpdateRequest request, CancellationToken cancellationToken = default) => SaveHesapUptadeAsync(request, cancellationToken);

    public Task<ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> GetClientHesapIllerAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<IlIlceLookupItemResponse>>(HttpMethod.Get, ApiConstants.ClientHesap.GetIller, cancellationToken);

    public Task<ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> GetClientHesapIlcelerAsync(int ilNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<IlIlceLookupItemResponse>>(HttpMethod.Get, Query(ApiConstants.ClientHesap.GetIlceler, ("ilNo", ilNo)), cancellationToken);

    public Task<ApiResponse<ClientLisansSiparisOlusturResponse>> CreateClientLisansSiparisAsync(ClientLisansSiparisOlusturRequest request, CancellationToken cancellationToken = default) => CreateLisansSiparisAsync(request, cancellationToken);
    public Task<ApiResponse<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>> GetClientLisansYenilemePaketlerAsync(ClientLisansPaketlerRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<IReadOnlyList<ClientLisansYenilemePaketItemResponse>, ClientLisansPaketlerRequest>(ApiConstants.ClientLisansYenileme.Paketler, request, cancellationToken);
    public Task<ApiResponse<ClientEgitimVideoListeResponse>> GetClientEgitimVideoListeAsync(ClientEgitimVideoListeRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientEgitimVideoListeResponse, ClientEgitimVideoListeRequest>(ApiConstants.EgitimVideo.ClientListe, request, cancellationToken);
    public Task<ApiResponse<bool>> UpsertClientEgitimVideoIzlemeAsync(ClientEgitimVideoIzlemeRequest request, CancellationToken cancellationToken = default) => IncreaseTrainingVideoViewCountAsync(request, cancellationToken);

    public Task<ApiResponse<ClientBilgilendirmeListeResponse>> GetClientBilgilendirmeListeAsync(string istemciAnahtar, CancellationToken cancellationToken = default) => GetByKeyAsync<ClientBilgilendirmeListeResponse>(ApiConstants.ClientBilgilendirme.Liste, istemciAnahtar, cancellationToken);
    public Task<ApiResponse<bool>> MarkClientBilgilendirmeOkunduAsync(int bilgilendirmeNo, ClientBilgilendirmeOkunduRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<bool, ClientBilgilendirmeOkunduRequest>(string.Format(ApiConstants.ClientBilgilendirme.Okundu, bilgilendirmeNo), request, cancellationToken);
    public Task<ApiResponse<ClientDuyuruStoriesResponse>> GetClientDuyuruStoriesAsync(ClientDuyuruStoriesRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientDuyuruStoriesResponse, ClientDuyuruStoriesRequest>(ApiConstants.Duyurular.ClientStories, request, cancellationToken);
    public Task<ApiResponse<ClientFirsatListeResponse>> GetClientFirsatListeAsync(ClientFirsatListeRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientFirsatListeResponse, ClientFirsatListeRequest>(ApiConstants.Firsatlar.ClientListe, request, cancellationToken);
    public Task<ApiResponse<ClientFirsatDetayResponse>> GetClientFirsatDetayAsync(ClientFirsatDetayRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientFirsatDetayResponse, ClientFirsatDetayRequest>(ApiConstants.Firsatlar.ClientDetay, request, cancellationToken);
    public Task<ApiResponse<bool>> TrackClientFirsatOlayAsync(ClientFirsatOlayRequest request, CancellationToken cancellationToken = default) => SendFirsatOlayAsync(request, cancellationToken);

    #endregion

    #region Destek / sözleşme / uygulama hakkında

    public Task<ApiResponse<List<ClientDestekTalepListItemResponse>>> GetClientDestekTalepListeAsync(ClientDestekTalepListeRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<List<ClientDestekTalepListItemResponse>, ClientDestekTalepListeRequest>(ApiConstants.DestekTalepleri.ClientListe, request, cancellationToken);
    public Task<ApiResponse<ClientDestekTalepDetailResponse>> CreateClientDestekTalepAsync(ClientDestekTalepOlusturRequest request, CancellationToken cancellationToken = default) => CreateDestekTalepAsync(request, cancellationToken);
    public Task<ApiResponse<ClientDestekTalepDetailResponse>> GetClientDestekTalepByIdAsync(ClientDestekTalepByIdRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<ClientDestekTalepDetailResponse, ClientDestekTalepByIdRequest>(string.Format(ApiConstants.DestekTalepleri.ClientById, request.DestekTalepNo), request, cancellationToken);
    public Task<ApiResponse<int>> YanitlaClientDestekTalepAsync(ClientDestekTalepYanitlaRequest request, CancellationToken cancellationToken = default) => ClientApiDestekTalepYanitlaAsync(request, cancellationToken);
    public Task<ApiResponse<bool>> DurumGuncelleClientDestekTalepAsync(ClientDestekTalepDurumRequest request, CancellationToken cancellationToken = default) => ClientDestekTalepDurumGuncelleAsync(request, cancellationToken);

    public Task<ApiResponse<List<ClientSozlesmeListItemResponse>>> GetClientSozlesmeListeAsync(ClientSozlesmeListeRequest request, CancellationToken cancellationToken = default) => PostJsonAsync<List<ClientSozlesmeListItemResponse>, ClientSozlesmeListeRequest>(ApiConstants.Sozlesmeler.ClientListe, request, cancellationToken);
    public Task<ApiResponse<ClientSozlesmeOnaylaResponse>> OnaylaClientSozlesmeAsync(ClientSozlesmeOnaylaRequest request, CancellationToken cancellationToken = default) => ClientSozlesmeOnaylaAsync(request, cancellationToken);

    public async Task<ApiResponse<ClientSozlesmePdfFileResponse>> DownloadClientSozlesmePdfAsync(ClientSozlesmePdfRequest request, CancellationToken cancellationToken = default)
        => await ReadPdfAsync(await SendAsync(HttpMethod.Post, ApiConstants.Sozlesmeler.ClientPdf, cancellationToken, Json(request)), "sozlesme.pdf", cancellationToken);

    public Task<ApiResponse<ClientUygulamaHakkindaResponse>> GetClientUygulamaHakkindaAsync(ClientUygulamaHakkindaRequest request, CancellationToken cancellationToken = default) => ClientUygulamaHakkindaAsync(request, cancellationToken);

    #endregion
}
