/*
 * Adds request methods to the API client: one streams an installer download to disk with progress
 * reports, three serialize a request body to JSON and post it through SendRawRequestAsync, and two
 * build paged, filtered query strings for GET calls through SendAuthorizedRequestAsync. All but
 * the download pass the HttpResponseMessage to ParseResponseAsync, which turns it into a typed
 * ApiResponse. The download instead returns the target path and reports a non-success status as an
 * exception rather than through an ApiResponse.
 */
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Localization;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace BRIVETIX.ApiClient
{
    public partial class BrivetixApiClient : IBrivetixApiClient
    {
        public async Task<string?> IstemciInstallerIndir(
            int guncellemeNo,
            string istemciAnahtar,
            string hedefDosyaYolu,
            Action<int, long, long>? indirmeIlerleme = null,
            CancellationToken cancellationToken = default)
        {
            // The client key is escaped because it goes into the query string; the update number
            // is an int and needs no escaping.
            var url = $"{StringTable.GetString295()}{guncellemeNo}{StringTable.GetString296()}{Uri.EscapeDataString(istemciAnahtar)}";

            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            // ResponseHeadersRead makes SendAsync return as soon as the headers arrive, so the
            // body is read below as a stream instead of being buffered whole in memory, which is
            // what lets progress be reported while bytes arrive.
            using var response = await _httpClient.SendAsync(
                request,
                HttpCompletionOption.ResponseHeadersRead,
                cancellationToken);
            // Throws before any folder or file is created, so a failed request leaves the disk
            // untouched.
            response.EnsureSuccessStatusCode();

            // A missing Content-Length becomes 0, which the loop treats as an unknown size and
            // reports 0 percent throughout.
            var toplam = response.Content.Headers.ContentLength ?? 0L;

            // For a bare file name GetDirectoryName yields an empty string, and no folder is
            // created.
            var klasor = Path.GetDirectoryName(hedefDosyaYolu);
            if (!string.IsNullOrEmpty(klasor) && !Directory.Exists(klasor))
            {
                Directory.CreateDirectory(klasor);
            }

            await using var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
            // FileMode.Create overwrites any existing file at the target path, and FileShare.None
            // keeps others from opening it while it is being written.
            await using var dosya = new FileStream(hedefDosyaYolu, FileMode.Create, FileAccess.Write, FileShare.None);

            var buffer = new byte[81920];
            long okunan = 0;
            int esleyen;
            while ((esleyen = await stream.ReadAsync(buffer, cancellationToken)) > 0)
            {
                await dosya.WriteAsync(buffer.AsMemory(0, esleyen), cancellationToken);
                okunan += esleyen;

                if (indirmeIlerleme != null)
                {
                    // Integer division rounds down: after 40960 of 163840 bytes, 4096000 / 163840
                    // gives 25.
                    var yuzde = toplam > 0 ? (int)((okunan * 100) / toplam) : 0;
                    indirmeIlerleme(yuzde, okunan, toplam);
                }
            }

            // This last call reports 100 percent and passes the same value as both the read and
            // total counts: the header length when known, otherwise the bytes actually counted.
            // Listeners therefore see completion even when the size was unknown.
            if (indirmeIlerleme != null)
            {
                var yuzde = 100;
                var okunanNihai = toplam > 0 ? toplam : okunan;
                indirmeIlerleme(yuzde, okunanNihai, okunanNihai);
            }

            return hedefDosyaYolu;
        }

        public async Task<ApiResponse<ClientRaporOlayIngestResponse>> ClientRaporOlayIngestIstekYap(
            ClientRaporOlayIngestRequest request,
            CancellationToken cancellationToken = default)
        {
            // The body's media type comes from string table entry 22, which all three posting
            // methods share.
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
            var response = await SendRawRequestAsync(HttpMethod.Post, StringTable.GetString298(), cancellationToken, content);
            return await ParseResponseAsync<ClientRaporOlayIngestResponse>(response, cancellationToken);
        }

        public async Task<ApiResponse<ClientCokmeRaporIngestResponse>> ClientCokmeRaporIngestIstekYap(
            ClientCokmeRaporIngestRequest request,
            CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
            var response = await SendRawRequestAsync(HttpMethod.Post, StringTable.GetString297(), cancellationToken, content);
            return await ParseResponseAsync<ClientCokmeRaporIngestResponse>(response, cancellationToken);
        }

        public async Task<ApiResponse<ClientMagazaOdemeBaslatResponse>> ClientMagazaSiparisOdemeBaslatIstekYap(
            ClientMagazaSiparisOdemeBaslatRequest request,
            CancellationToken cancellationToken = default)
        {
            var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
            var response = await SendRawRequestAsync(HttpMethod.Post, ApiYollari.ClientMagazaSiparisOdemeBaslat, cancellationToken, content);
            return await ParseResponseAsync<ClientMagazaOdemeBaslatResponse>(response, cancellationToken);
        }

        public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>> VademecumHesapYonetimiListeIstekYap(
            int page = 1,
            int pageSize = 20,
            int? ilNo = null,
            int? ilceNo = null,
            string? search = null,
            CancellationToken cancellationToken = default)
        {
            // Page and page size are always sent, and each filter below is appended only when it
            // is set. For page 2, size 20, ilNo 34 and search "a b", the list holds four parts,
            // the last ending in "a%20b".
            var query = new List<string>
            {
                $"{StringTable.GetString211()}{page}",
                $"{StringTable.GetString212()}{pageSize}"
            };

            if (ilNo.HasValue)
                query.Add($"{StringTable.GetString213()}{ilNo.Value}");

            if (ilceNo.HasValue)
                query.Add($"{StringTable.GetString214()}{ilceNo.Value}");

            if (!string.IsNullOrEmpty(search))
                query.Add($"{StringTable.GetString215()}{Uri.EscapeDataString(search)}");

            // The parts are joined with the separator from entry 199 and placed after the leading
            // string from entry 292.
            var url = $"{StringTable.GetString292()}{string.Join(StringTable.GetString199(), query)}";
            var response = await SendAuthorizedRequestAsync(HttpMethod.Get, url, cancellationToken, null);
            return await ParseResponseAsync<VademecumHesapYonetimiListeResponse>(response, cancellationToken);
        }

        public async Task<ApiResponse<VademecumHesapYonetimiListeResponse>> VademecumHataRaporlariIstekYap(
            int page = 1,
            int pageSize = 20,
            int? ilNo = null,
            int? ilceNo = null,
            string? hataTipi = null,
            string? search = null,
            CancellationToken cancellationToken = default)
        {
            var query = new List<string>
            {
                $"{StringTable.GetString211()}{page}",
                $"{StringTable.GetString212()}{pageSize}"
            };

            if (ilNo.HasValue)
                query.Add($"{StringTable.GetString213()}{ilNo.Value}");

            if (ilceNo.HasValue)
                query.Add($"{StringTable.GetString214()}{ilceNo.Value}");

            // The error type filter is escaped like the search text and comes before it in the
            // query.
            if (!string.IsNullOrEmpty(hataTipi))
                query.Add($"{StringTable.GetString293()}{Uri.EscapeDataString(hataTipi)}");

            if (!string.IsNullOrEmpty(search))
                query.Add($"{StringTable.GetString215()}{Uri.EscapeDataString(search)}");

            // This is built the same way as the account list, with entry 294 as the leading
            // string, and is parsed into the same response type.
            var url = $"{StringTable.GetString294()}{string.Join(StringTable.GetString199(), query)}";
            var response = await SendAuthorizedRequestAsync(HttpMethod.Get, url, cancellationToken, null);
            return await ParseResponseAsync<VademecumHesapYonetimiListeResponse>(response, cancellationToken);
        }
    }
}
