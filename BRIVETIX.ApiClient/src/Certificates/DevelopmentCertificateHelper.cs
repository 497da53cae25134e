/*
 * Decides whether an HttpClientHandler accepts server certificates that fail validation. The setup
 * method checks the base URL's host against three table host names and installs the callback only
 * on a match, so other handlers keep default validation. The callback then checks again on each
 * request: it accepts error-free certificates, and accepts failing ones only when that request's
 * host is one of the same names. A handler set up for a matching base URL still rejects bad
 * certificates from other hosts.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Certificates;

/// <summary>
/// Servis API'leri için HttpClient'ın geliştirme ortamındaki HTTPS sertifika sorunlarını çözer.
/// </summary>
internal static class DevelopmentCertificateHelper
{
    public static void ApplyLocalhostCertificateBypass(HttpClientHandler handler, string baseUrl)
    {
        if (!IsLocalhostUrl(baseUrl))
        {
            // Without a match the existing callback is left unchanged.
            return;
        }

        handler.ServerCertificateCustomValidationCallback = ValidateServerCertificate;
    }

    private static bool IsLocalhostUrl(string? url)
    {
        if (string.IsNullOrWhiteSpace(url))
        {
            return false;
        }

        // Relative or unparsable URLs count as non-matching.
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
        {
            return false;
        }

        // The first name is compared ignoring case; the other two must match exactly.
        return uri.Host.Equals(Localization.StringTable.GetString12(), StringComparison.OrdinalIgnoreCase) ||
               uri.Host == Localization.StringTable.GetString13() ||
               uri.Host == Localization.StringTable.GetString14();
    }

    private static bool ValidateServerCertificate(HttpRequestMessage request, X509Certificate2? certificate, X509Chain? chain, System.Net.Security.SslPolicyErrors errors)
    {
        // With no policy errors the certificate is accepted, just as default validation would
        // accept it.
        if (errors == System.Net.Security.SslPolicyErrors.None)
        {
            return true;
        }

        // A request with no URI yields a null host and is rejected.
        var host = request.RequestUri?.Host;
        return host is not null &&
               (host.Equals(Localization.StringTable.GetString12(), StringComparison.OrdinalIgnoreCase) ||
                host == Localization.StringTable.GetString13() ||
                host == Localization.StringTable.GetString14());
    }
}
