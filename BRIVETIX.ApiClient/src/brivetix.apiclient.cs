/*
 * Wraps several server endpoints as async client methods, one per operation, each building a
 * relative path and, for the list operations, a JSON body. Each method passes the method, path,
 * cancellation token and any body to the class's A helper, then hands that result with the same
 * token to the generic A<T> overload and returns its ApiResponse<T>. Apart from shaping the
 * request, the methods do no handling of their own. POST list calls never serialize a null
 * request, detail calls put the integer id in the query string, and the install-version lookup
 * builds an optional query from whichever filters are not blank.
 */
#pragma warning disable 1591

namespace BRIVETIX.ApiClient
{
    using System = global::System;

    public partial class BrivetixApiClient : IBrivetixApiClient
    {
        /// <summary>
        /// Lisans yenileme paket basliklarini listeler
        /// </summary>
        /// <remarks>
        /// Operation: PostLisansYenilemePaketListe
        /// </remarks>
        /// <exception cref="global::System.Net.Http.HttpRequestException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<BRIVETIX.Shared.Models.ApiResponse<BRIVETIX.Shared.Models.Responses.LisansYenilemePaketListeResponse>> PostLisansYenilemePaketListeAsync(BRIVETIX.Shared.Models.Requests.LisansYenilemePaketListeRequest request, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // A null request is replaced by a freshly constructed LisansYenilemePaketListeRequest,
            // so the server always gets a JSON object built from the type's defaults rather than
            // the literal null; the body is UTF-8 with an application/json content type.
            var content = new global::System.Net.Http.StringContent(global::System.Text.Json.JsonSerializer.Serialize(request ?? new BRIVETIX.Shared.Models.Requests.LisansYenilemePaketListeRequest()), global::System.Text.Encoding.UTF8, global::System.Net.Mime.MediaTypeNames.Application.Json);
            // The body built above is passed as the last argument, after the cancellation token;
            // ConfigureAwait(false) keeps the continuation off any captured synchronization
            // context.
            var __response = await A(global::System.Net.Http.HttpMethod.Post, "/api/lisans-yenileme/paket-liste", cancellationToken, content).ConfigureAwait(false);
            // The result of the previous call goes straight into the generic overload with the
            // same token, and whatever ApiResponse it produces is returned unchanged.
            return await A<BRIVETIX.Shared.Models.Responses.LisansYenilemePaketListeResponse>(__response, cancellationToken).ConfigureAwait(false); 
        }

        /// <summary>
        /// Lisans yenileme paket basligini id ile getirir
        /// </summary>
        /// <remarks>
        /// Operation: GetLisansYenilemePaketById
        /// </remarks>
        /// <exception cref="global::System.Net.Http.HttpRequestException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<BRIVETIX.Shared.Models.ApiResponse<BRIVETIX.Shared.Models.Responses.LisansYenilemePaketDetailResponse>> GetLisansYenilemePaketByIdAsync(int id, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // The id is an int, so interpolating it produces only digits and an optional minus
            // sign, which need no URL escaping; for example id 42 yields
            // /api/lisans-yenileme/paket-detay?id=42.
            var __response = await A(global::System.Net.Http.HttpMethod.Get, $"/api/lisans-yenileme/paket-detay?id={id}", cancellationToken).ConfigureAwait(false);
            return await A<BRIVETIX.Shared.Models.Responses.LisansYenilemePaketDetailResponse>(__response, cancellationToken).ConfigureAwait(false); 
        }

        /// <summary>
        /// Lisans havale siparis basliklarini listeler
        /// </summary>
        /// <remarks>
        /// Operation: PostLisansHavaleSiparisListe
        /// </remarks>
        /// <exception cref="global::System.Net.Http.HttpRequestException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<BRIVETIX.Shared.Models.ApiResponse<BRIVETIX.Shared.Models.Responses.LisansHavaleSiparisListeResponse>> PostLisansHavaleSiparisListeAsync(BRIVETIX.Shared.Models.Requests.LisansHavaleSiparisListeRequest request, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Same null-to-default rule as the package list: a missing filter request is sent as
            // the serialized default LisansHavaleSiparisListeRequest, never as null.
            var content = new global::System.Net.Http.StringContent(global::System.Text.Json.JsonSerializer.Serialize(request ?? new BRIVETIX.Shared.Models.Requests.LisansHavaleSiparisListeRequest()), global::System.Text.Encoding.UTF8, global::System.Net.Mime.MediaTypeNames.Application.Json);
            var __response = await A(global::System.Net.Http.HttpMethod.Post, "/api/lisans-havale/siparis-liste", cancellationToken, content).ConfigureAwait(false);
            return await A<BRIVETIX.Shared.Models.Responses.LisansHavaleSiparisListeResponse>(__response, cancellationToken).ConfigureAwait(false); 
        }

        /// <summary>
        /// Lisans havale siparis basligini id ile getirir
        /// </summary>
        /// <remarks>
        /// Operation: GetLisansHavaleSiparisById
        /// </remarks>
        /// <exception cref="global::System.Net.Http.HttpRequestException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<BRIVETIX.Shared.Models.ApiResponse<BRIVETIX.Shared.Models.Responses.LisansHavaleSiparisDetailResponse>> GetLisansHavaleSiparisByIdAsync(int id, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // The integer id is placed in the query string rather than the path, matching the
            // other detail lookup, for example siparis-detay?id=7.
            var __response = await A(global::System.Net.Http.HttpMethod.Get, $"/api/lisans-havale/siparis-detay?id={id}", cancellationToken).ConfigureAwait(false);
            return await A<BRIVETIX.Shared.Models.Responses.LisansHavaleSiparisDetailResponse>(__response, cancellationToken).ConfigureAwait(false); 
        }

        /// <summary>
        /// Istemci kayitlarini listeler
        /// </summary>
        /// <remarks>
        /// Operation: PostIstemciListe
        /// </remarks>
        /// <exception cref="global::System.Net.Http.HttpRequestException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<BRIVETIX.Shared.Models.ApiResponse<BRIVETIX.Shared.Models.Responses.IstemciListeResponse>> PostIstemciListeAsync(BRIVETIX.Shared.Models.Requests.IstemciListeRequest request, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // A null request again becomes a default IstemciListeRequest before serialization, so
            // the POST always carries a JSON object.
            var content = new global::System.Net.Http.StringContent(global::System.Text.Json.JsonSerializer.Serialize(request ?? new BRIVETIX.Shared.Models.Requests.IstemciListeRequest()), global::System.Text.Encoding.UTF8, global::System.Net.Mime.MediaTypeNames.Application.Json);
            var __response = await A(global::System.Net.Http.HttpMethod.Post, "/api/istemci/liste", cancellationToken, content).ConfigureAwait(false);
            return await A<BRIVETIX.Shared.Models.Responses.IstemciListeResponse>(__response, cancellationToken).ConfigureAwait(false); 
        }

        /// <summary>
        /// Legacy sync durumunu dondurur
        /// </summary>
        /// <remarks>
        /// Operation: GetLegacySyncStatus
        /// </remarks>
        /// <exception cref="global::System.Net.Http.HttpRequestException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<BRIVETIX.Shared.Models.ApiResponse<BRIVETIX.Shared.Models.Responses.LegacySyncStatusResponse>> GetLegacySyncStatusAsync(global::System.Threading.CancellationToken cancellationToken = default)
        {
            // The call takes no parameters, so the only input is the fixed path and the
            // cancellation token.
            var __response = await A(global::System.Net.Http.HttpMethod.Get, "/api/legacy-sync/status", cancellationToken).ConfigureAwait(false);
            return await A<BRIVETIX.Shared.Models.Responses.LegacySyncStatusResponse>(__response, cancellationToken).ConfigureAwait(false); 
        }

        /// <summary>
        /// Legacy sync tablo katalogunu dondurur
        /// </summary>
        /// <remarks>
        /// Operation: GetLegacySyncTables
        /// </remarks>
        /// <exception cref="global::System.Net.Http.HttpRequestException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<BRIVETIX.Shared.Models.ApiResponse<System.Collections.Generic.List<BRIVETIX.Shared.Models.Responses.LegacySyncTableCatalogItemResponse>>> GetLegacySyncTablesAsync(global::System.Threading.CancellationToken cancellationToken = default)
        {
            // The payload type is a bare List of catalog items rather than a dedicated response
            // wrapper, so A<T> is instantiated with the list type directly.
            var __response = await A(global::System.Net.Http.HttpMethod.Get, "/api/legacy-sync/tables", cancellationToken).ConfigureAwait(false);
            return await A<System.Collections.Generic.List<BRIVETIX.Shared.Models.Responses.LegacySyncTableCatalogItemResponse>>(__response, cancellationToken).ConfigureAwait(false); 
        }

        /// <summary>
        /// Client kurulum surumlerini kanal, platform ve mimariye gore listeler
        /// </summary>
        /// <remarks>
        /// Operation: GetKurulumSurumList
        /// </remarks>
        /// <exception cref="global::System.Net.Http.HttpRequestException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<BRIVETIX.Shared.Models.ApiResponse<BRIVETIX.Shared.Models.Responses.KurulumSurumListResponse>> GetKurulumSurumListAsync(global::System.String kanal, global::System.String platform, global::System.String arch, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Collects only the filters that were actually supplied, so a missing one is left out
            // entirely instead of being sent as an empty value.
            var query = new System.Collections.Generic.List<string>();
            // IsNullOrWhiteSpace treats null, empty and whitespace-only text alike, so a kanal of
            // "  " is skipped just as null would be.
            if (!string.IsNullOrWhiteSpace(kanal))
            {
                // EscapeDataString percent-encodes reserved characters, so a value such as "a&b"
                // becomes "a%26b" and cannot break into a separate parameter.
                query.Add($"kanal={System.Uri.EscapeDataString(kanal)}");
            }
            if (!string.IsNullOrWhiteSpace(platform))
            {
                query.Add($"platform={System.Uri.EscapeDataString(platform)}");
            }
            if (!string.IsNullOrWhiteSpace(arch))
            {
                query.Add($"arch={System.Uri.EscapeDataString(arch)}");
            }
            // Parameters keep the fixed order kanal, platform, arch; for example kanal "stable",
            // platform null and arch "x64" give "?kanal=stable&arch=x64", and with no filters the
            // string is empty, so no bare "?" is added.
            var queryString = query.Count > 0 ? $"?{string.Join("&", query)}" : string.Empty;
            // The query string is appended directly to the path, so when it is empty the request
            // goes to /api/kurulum/surum/liste with no query at all.
            var __response = await a(global::System.Net.Http.HttpMethod.Get, $"/api/kurulum/surum/liste{queryString}", cancellationToken).ConfigureAwait(false);
            return await A<BRIVETIX.Shared.Models.Responses.KurulumSurumListResponse>(__response, cancellationToken).ConfigureAwait(false); 
        }
    }
}
