/*
 * Backend connection settings: a base URL, an optional IstemciAnahtar and an optional
 * body-encryption key. AppConfig strips trailing slashes from BaseUrl when it copies a profile.
 */
namespace BRIVETIX.App.Config;

public sealed class BrivetixApiSettings
{
    /// <summary>Son <c>/</c> olmadan; örn. <c>https://localhost:15001</c> veya <c>https://api.ornek.tr</c>.</summary>
    public string BaseUrl { get; set; } = "http://localhost:5000";
    public string? IstemciAnahtar { get; set; }

    /// <summary>Body AEAD (AES-256-GCM). Sunucu <c>BRIVETIX-Security</c> ile aynı anahtar.</summary>
    public string? RequestEncryptionKey { get; set; }
}
