/*
 * Deletes records through the API by id: each method sends an HTTP DELETE to a path built from a
 * string returned by StringTable and the id, then passes the response to ReadResponseAsync to
 * produce an ApiResponse<bool>. Paths take one of two forms: some methods append the id to the end
 * of the string, and others pass it as the argument to a format string.
 */
using BRIVETIX.Shared.Models;
using Localization;

namespace BRIVETIX.ApiClient
{
    public partial class BrivetixApiClient : IBrivetixApiClient
    {
        /// <summary>
        /// The methods below repeat this pattern and differ only in the StringTable call and the
        /// path form; the same cancellationToken goes to both the send and the read.
        /// </summary>
        public async Task<ApiResponse<bool>> DeleteRowAsync(int id, CancellationToken cancellationToken = default)
        {
            // No separator is added, so the path is exactly the returned text followed by the id's
            // digits; for example, id 42 yields that text plus "42".
            var response = await SendRequestAsync(HttpMethod.Delete, $"{StringTable.GetString100()}{id}", cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>> Delete2Async(int id, CancellationToken cancellationToken = default)
        {
            var response = await SendRequestAsync(HttpMethod.Delete, $"{StringTable.GetString101()}{id}", cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>> Delete3Async(int id, CancellationToken cancellationToken = default)
        {
            var response = await SendRequestAsync(HttpMethod.Delete, $"{StringTable.GetString102()}{id}", cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>> Delete4Async(int id, CancellationToken cancellationToken = default)
        {
            var response = await SendRequestAsync(HttpMethod.Delete, $"{StringTable.GetString103()}{id}", cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>> Delete5Async(int id, CancellationToken cancellationToken = default)
        {
            var response = await SendRequestAsync(HttpMethod.Delete, $"{StringTable.GetString104()}{id}", cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>> Delete6Async(int id, CancellationToken cancellationToken = default)
        {
            // string.Format treats the returned text as a composite format string with id as
            // argument 0, so the id can appear anywhere in the path, not only at the end.
            var response = await SendRequestAsync(HttpMethod.Delete, string.Format(StringTable.GetString105(), id), cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>> Delete7Async(int id, CancellationToken cancellationToken = default)
        {
            var response = await SendRequestAsync(HttpMethod.Delete, string.Format(StringTable.GetString106(), id), cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>> Delete8Async(int id, CancellationToken cancellationToken = default)
        {
            var response = await SendRequestAsync(HttpMethod.Delete, string.Format(StringTable.GetString107(), id), cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }

        public async Task<ApiResponse<bool>> Delete9Async(int id, CancellationToken cancellationToken = default)
        {
            // Like the first five methods, this one appends the id rather than formatting it into
            // a template.
            var response = await SendRequestAsync(HttpMethod.Delete, $"{StringTable.GetString108()}{id}", cancellationToken, null);
            return await ReadResponseAsync<bool>(response, cancellationToken);
        }
    }
}
