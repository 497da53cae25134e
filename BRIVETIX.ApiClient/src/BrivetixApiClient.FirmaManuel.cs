/*
 * Wraps server endpoints for per-company manual settings and transfer resets. Each method follows
 * the same path: build a JSON body from its arguments with System.Text.Json (the GET method builds
 * none), pass the HTTP method, endpoint path, cancellation token and body to the shared SendAsync,
 * then hand the reply to ReadResponseAsync typed to the expected payload. Endpoint paths and the
 * JSON media type come from StringTable getters, except in FirmaVeriGonderimiAyarlaAsync, which
 * uses AppModel instead. No state is kept between calls.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace BRIVETIX.ApiClient;

/// <summary>BRIVETIX API istemci implementasyonu.</summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<Shared.Models.ApiResponse<Shared.Models.Responses.FirmaManuelVademecumGonderimDurumResponse>?>
        FirmaManuelVademecumGonderimDurumuGetirAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        // The company number is appended straight to the path text from the string table, so
        // firmaNo 42 adds "42" to the end of that path with no separator added here.
        var response = await SendAsync(HttpMethod.Get, $"{Localization.StringTable.GetString142()}{firmaNo}",
            cancellationToken);
        return await ReadResponseAsync<Shared.Models.Responses.FirmaManuelVademecumGonderimDurumResponse>(response,
            cancellationToken);
    }


    public async Task<Shared.Models.ApiResponse<object>?> FirmaManuelReceteGonderimiSifirlaAsync(int firmaNo,
        IReadOnlyList<int> receteNoListesi, CancellationToken cancellationToken = default)
    {
        // The anonymous object's property names become the JSON keys unchanged, because the
        // serializer is called without options.
        var content = new StringContent(
            JsonSerializer.Serialize(new
            {
                firmaNo,
                receteNoListesi = receteNoListesi ?? Array.Empty<int>()
            }),
            Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString141(), cancellationToken,
            content);
        return await ReadResponseAsync<object>(response, cancellationToken);
    }


    public async Task<Shared.Models.ApiResponse<Shared.Models.Responses.FirmaManuelEldenSatisIslemResponse>?> FirmaManuelEldenSatisIslemAsync(int firmaNo,
        IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default)
    {
        // Unlike the recipe reset, this list has no null substitution, so a null argument is
        // serialized as JSON null.
        var content = new StringContent(JsonSerializer.Serialize(new { firmaNo, eldenSatisNoListesi }),
            Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString139(), cancellationToken,
            content);
        return await ReadResponseAsync<Shared.Models.Responses.FirmaManuelEldenSatisIslemResponse>(response,
            cancellationToken);
    }


    public async Task<Shared.Models.ApiResponse<object>?> FirmaManuelVademecumGonderimiSifirlaAsync(int firmaNo,
        CancellationToken cancellationToken = default)
    {
        // The body holds only the company number.
        var content = new StringContent(JsonSerializer.Serialize(new { firmaNo }),
            Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString140(),
            cancellationToken, content);
        return await ReadResponseAsync<object>(response, cancellationToken);
    }


    public async Task<Shared.Models.ApiResponse<bool>?>
        FirmaManuelReceteSNAraligiGuncelleAsync(int id, int? minSn, int? maxSn,
            CancellationToken cancellationToken = default)
    {
        // Either bound may be null, which is written as a JSON null for that key, so the server
        // receives all three keys even when a bound is not set.
        var content = new StringContent(
            JsonSerializer.Serialize(new { id, minSn, maxSn }),
            Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString143(), cancellationToken,
            content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<Shared.Models.ApiResponse<bool>?> FirmaManuelReceteSonGonderimTarihiAyarlaAsync(int id,
        DateTime? tarih, CancellationToken cancellationToken = default)
    {
        // The serializer writes a set date as an ISO 8601 string and a missing one as null.
        var content = new StringContent(JsonSerializer.Serialize(new { id, tarih }),
            Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post,
            Localization.StringTable.GetString144(),
            cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<Shared.Models.ApiResponse<bool>?> FirmaManuelVeriGonderimiIzniAyarlaAsync(int id,
        bool cokmeRaporuGonder, CancellationToken cancellationToken = default)
    {
        // The JSON key is the parameter name, cokmeRaporuGonder, even though the method name
        // refers to data sending.
        var content = new StringContent(JsonSerializer.Serialize(new { id, cokmeRaporuGonder }),
            Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString145(), cancellationToken,
            content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<Shared.Models.ApiResponse<bool>?> FirmaBayrakGuncelleAsync(int id, string bayrak,
        bool deger, CancellationToken cancellationToken = default)
    {
        // The flag name is sent as the caller's string, with no check here against any known set
        // of flags.
        var content = new StringContent(JsonSerializer.Serialize(new { id, bayrak, deger }),
            Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString146(), cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<Shared.Models.ApiResponse<bool>?>
        FirmaVeriGonderimiAyarlaAsync(int id, bool veriGonderebilir, CancellationToken cancellationToken = default)
    {
        // The body comes from the FirmaVeriGonderimiAyarlaRequest type instead of an anonymous
        // object, so its JSON keys follow that type's property names.
        var content = new StringContent(JsonSerializer.Serialize(new FirmaVeriGonderimiAyarlaRequest(id, veriGonderebilir)), Encoding.UTF8, AppModel.CONTENT_TYPE);
        var response = await SendAsync(HttpMethod.Post, AppModel.GetFirmaVeriGonderimiAyarlaEndpoint(), cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }
}
