/*
 * Shared names for request encryption: three header names, the "1" value that marks a header as
 * enabled, a field marker prefix, the encrypted content type, and the configuration section name.
 */
namespace BRIVETIX.Shared.Security;

public static class BrivetixRequestEncryptionConstants
{
    public const string EncryptedHeader = "X-BRIVETIX-Request-Encrypted";
    public const string WindowsClientHeader = "X-BRIVETIX-Windows-Client";
    public const string OriginalContentTypeHeader = "X-BRIVETIX-Original-Content-Type";
    public const string HeaderEnabledValue = "1";
    public const string EncryptedFieldPrefix = "__brivetix_enc:";
    public const string EncryptedContentType = "application/x-brivetix-encrypted";
    public const string ConfigurationSection = "RequestEncryption";
}
