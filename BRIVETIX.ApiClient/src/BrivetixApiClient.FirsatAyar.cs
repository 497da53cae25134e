/*
 * Sends record and settings updates to the server as HTTP PUT calls, each with a UTF-8 JSON body.
 * Every method follows the same path: it serializes the request, builds the route from a
 * string-table entry and a numeric id, sends it through SendAsync with the caller's cancellation
 * token, and passes the response to ReadApiResponseAsync for a bool result.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using Localization;

namespace BRIVETIX.ApiClient
{
    public partial class BrivetixApiClient : IBrivetixApiClient
    {
        public async Task<ApiResponse<bool>?> UpdateFirsatSiraAsync(string tur, int id, UpdateFirsatSiraRequest request, CancellationToken cancellationToken = default)
        {
            // A null request is replaced by a new empty one, so a JSON object body is still sent.
            // The third StringContent argument sets the Content-Type media type.
            var content = new StringContent(JsonSerializer.Serialize(request ?? new UpdateFirsatSiraRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22());
            // The route is a composite format string, and id fills its placeholder.
            var response = await SendAsync(HttpMethod.Put, string.Format(StringTable.GetString366(), id), cancellationToken, content);
            // The result is whatever ReadApiResponseAsync reads from the response; the declared
            // type allows it to be null.
            return await ReadApiResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>?> SaveFirsatSlaytAsync(string tur, int id, SaveFirsatSlaytRequest request, CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request ?? new SaveFirsatSlaytRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22());
            var response = await SendAsync(HttpMethod.Put, string.Format(StringTable.GetString107(), id), cancellationToken, content);
            return await ReadApiResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>?> CreateIstemciAsync(int id, CreateIstemciRequest request, CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateIstemciRequest()), Encoding.UTF8, StringTable.GetString22());
            // Here id is appended straight after the route prefix instead of being formatted into
            // it, so the prefix must end exactly where the id belongs.
            var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString111()}{id}", cancellationToken, content);
            return await ReadApiResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>?> CreateIlacAsync(int id, CreateIlacRequest request, CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateIlacRequest()), Encoding.UTF8, StringTable.GetString22());
            var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString108()}{id}", cancellationToken, content);
            return await ReadApiResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>?> CreateIlacFirmaTavsiyeAsync(int id, CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateIlacFirmaTavsiyeRequest()), Encoding.UTF8, StringTable.GetString22());
            var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString109()}{id}", cancellationToken, content);
            return await ReadApiResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>?> GenelAyarGuncelleAsync(int id, GenelAyarGuncelleRequest request, CancellationToken cancellationToken = default)
        {
            // Unlike the other methods, the fallback for a null request carries No set to id, so
            // the body names the same record as the route. A non-null request is sent as given,
            // even if its No differs from id.
            request ??= new GenelAyarGuncelleRequest { No = id };

            var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, StringTable.GetString22());
            var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString367()}{id}", cancellationToken, content);
            return await ReadApiResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>?> SaveAyarDegerleriAsync(int istemciNo, SaveAyarDegerleriRequest request, CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request ?? new SaveAyarDegerleriRequest()), Encoding.UTF8, StringTable.GetString22());
            // The client number sits between two route segments, giving prefix + istemciNo +
            // suffix. The prefix is the same one CreateIstemciAsync uses.
            var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString111()}{istemciNo}{StringTable.GetString208()}", cancellationToken, content);
            return await ReadApiResponseAsync<bool>(response, cancellationToken);
        }
    }
}
