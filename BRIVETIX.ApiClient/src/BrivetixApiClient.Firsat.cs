/*
 * Wraps a group of read calls for FirmaVeriGonderim lists, Firsat records, Firsat slides,
 * FirsatOrtak assignments and FirsatFirma assignments as HTTP requests. Each method builds a route
 * from Routes constants. It either formats an id into a route template or, for list queries,
 * serializes a request object into a JSON body. It then passes the route to SendApiRequestAsync
 * and hands the raw response to HandleResponse, which yields a typed ApiResponse. No method here
 * relies on another having run first.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    private async Task<ApiResponse<FirmaVeriGonderimListeResponse>> GetFirmaVeriGonderimListeInternalAsync(int? ilNo, string lisansDurum, CancellationToken cancellationToken = default)
         {
             // Only filters that are actually supplied become query parts, so the server sees no
             // empty parameters.
             var queryParts = new List<string>();
             // A null ilNo adds nothing, while zero is still sent; for example, ilNo 34 yields
             // Routes.Query.IlNo followed by 34.
             if (ilNo.HasValue) queryParts.Add($"{Routes.Query.IlNo}{ilNo.Value}");
             // Null and empty lisansDurum are both skipped. Other values are escaped, so "A B" is
             // sent as "A%20B" and cannot break the query.
             if (!string.IsNullOrEmpty(lisansDurum)) queryParts.Add($"{Routes.Query.LisansDurum}{Uri.EscapeDataString(lisansDurum)}");
 
             // With two parts the result is Base + ESymbol + ilNo part + AndSymbol + lisansDurum
             // part, in that order. With none, only Routes.Empty is appended, so no dangling
             // separator remains.
             var url = $"{Routes.FirmaVeriGonderim.Base}{(queryParts.Count > 0 ? Routes.ESymbol + string.Join(Routes.AndSymbol, queryParts) : Routes.Empty)}";
 
             var response = await SendApiRequestAsync(HttpMethod.Get, url, cancellationToken: cancellationToken);
             // HandleResponse turns the HTTP response into the typed ApiResponse, so callers never
             // read raw HTTP here.
             return await HandleResponse<FirmaVeriGonderimListeResponse>(response, cancellationToken);
         }

         /// <summary>
         /// Fırsat slayt detayını getirir.
         /// </summary>
         public async Task<ApiResponse<FirsatSlaytDetailResponse>> GetFirsatSlaytAsync(int id, CancellationToken cancellationToken = default)
         {
             // The id is inserted into the GetById template through string.Format, so the
             // template's placeholder decides where it lands in the path.
             var response = await SendApiRequestAsync(HttpMethod.Get, string.Format(Routes.FirsatSlayt.GetById, id), cancellationToken: cancellationToken);
             return await HandleResponse<FirsatSlaytDetailResponse>(response, cancellationToken);
         }

         /// <summary>
             /// Fırsat ortak atamalarını getirir.
             /// </summary>
             public async Task<ApiResponse<FirsatOrtakListeResponse>> GetFirsatOrtakListeAsync(FirsatOrtakListeRequest request, CancellationToken cancellationToken = default)
             {
                 // A null request is replaced by a fresh default instance, so a JSON body is
                 // always sent. It is serialized with the shared JsonOptions as UTF-8, using the
                 // media type from Routes.Http.MediaTypeJson.
                 var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new FirsatOrtakListeRequest(), JsonOptions), Encoding.UTF8, Routes.Http.MediaTypeJson);
                 // This read uses POST because the list criteria travel in the body rather than
                 // the query string.
                 var response = await SendApiRequestAsync(HttpMethod.Post, Routes.FirsatOrtak.List, cancellationToken: cancellationToken, content: content);
                 return await HandleResponse<FirsatOrtakListeResponse>(response, cancellationToken);
             }
         
             /// <summary>
             /// Fırsat ortak atama detayını getirir.
             /// </summary>
             public async Task<ApiResponse<FirsatOrtakDetailResponse>> GetFirsatOrtakDetailAsync(int id, CancellationToken cancellationToken = default)
             {
                 // Same id-to-template pattern as the other detail lookups; only the route and
                 // result type differ.
                 var response = await SendApiRequestAsync(HttpMethod.Get, string.Format(Routes.FirsatOrtak.GetById, id), cancellationToken: cancellationToken);
                 return await HandleResponse<FirsatOrtakDetailResponse>(response, cancellationToken);
             }
         
             /// <summary>
             /// Firmaya atanmış fırsatların Id listesini getirir.
             /// </summary>
             public async Task<ApiResponse<List<int>>> GetFirsatIdsByFirmaAsync(int id, CancellationToken cancellationToken = default)
             {
                 // The body is deserialized directly as a list of integer ids rather than a
                 // wrapper response type.
                 var response = await SendApiRequestAsync(HttpMethod.Get, string.Format(Routes.FirsatFirma.GetFirsatIdsByFirma, id), cancellationToken: cancellationToken);
                 return await HandleResponse<List<int>>(response, cancellationToken);
             }
         
             /// <summary>
             /// Fırsata göre firma atamalarını getirir.
             /// </summary>
             public async Task<ApiResponse<FirsatFirmaAtamaListeResponse>> GetFirsatFirmalariByFirsatAsync(int id, FirsatFirmaAtamaListeRequest request, CancellationToken cancellationToken = default)
             {
                 // As with the other list calls, a null filter becomes an empty request object
                 // instead of an empty body.
                 var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new FirsatFirmaAtamaListeRequest(), JsonOptions), Encoding.UTF8, Routes.Http.MediaTypeJson);
                 // The id goes into the route while the filter goes into the body, so both must be
                 // supplied for one call.
                 var response = await SendApiRequestAsync(HttpMethod.Post, string.Format(Routes.FirsatFirma.GetFirmalariByFirsat, id), cancellationToken: cancellationToken, content: content);
                 return await HandleResponse<FirsatFirmaAtamaListeResponse>(response, cancellationToken);
             }

             /// <summary>
             /// Fırsat listesi getirir.
             /// </summary>
             public async Task<ApiResponse<FirsatListeResponse>> GetFirsatListeAsync(FirsatListeRequest request, CancellationToken cancellationToken = default)
             {
                 // Default-constructed request when null, serialized with the same JsonOptions as
                 // every other body here.
                 var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new FirsatListeRequest(), JsonOptions), Encoding.UTF8, Routes.Http.MediaTypeJson);
                 var response = await SendApiRequestAsync(HttpMethod.Post, Routes.Firsat.List, cancellationToken: cancellationToken, content: content);
                 return await HandleResponse<FirsatListeResponse>(response, cancellationToken);
             }
         
             /// <summary>
             /// Fırsat detayı getirir.
             /// </summary>
             public async Task<ApiResponse<FirsatDetailResponse>> GetFirsatDetailAsync(int id, CancellationToken cancellationToken = default)
             {
                 // Detail lookup uses GET with the id in the path and sends no body.
                 var response = await SendApiRequestAsync(HttpMethod.Get, string.Format(Routes.Firsat.GetById, id), cancellationToken: cancellationToken);
                 return await HandleResponse<FirsatDetailResponse>(response, cancellationToken);
             }
}
