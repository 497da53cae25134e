/*
 * Creates clients with an encryption key and checks the requests they send. A request is expected
 * to carry an encrypted content type and marker headers, with some string fields replaced by
 * prefixed AES-GCM ciphertext and the rest left plain. Decrypt undoes that format with the same
 * key, so the tests can compare the recovered values. Which fields are encrypted depends on the
 * request type.
 */
using System.Security.Cryptography;
using System.Text;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Security;
using Xunit;

namespace BRIVETIX.Tests.ApiClient;

public class RequestEncryptionTests
{
    private const string Key = "test-anahtar";

    [Fact]
    public async Task FlaggedField_ArrivesEncrypted_OtherFieldsPlain()
    {
        using var server = new LoopbackServer(_ => Reply.Json("""{"success":true,"data":{}}"""));
        // The third argument is the encryption key; the second is left null.
        var api = BrivetixApiClientFactory.Create(server.BaseUrl, null, Key);

        await api.GetClientMagazaKesfetAsync(new ClientMagazaKesfetRequest { IstemciAnahtar = "K1", Search = "parol", Kategori = "vitamin" });

        var sent = server.Requests.Single();
        // Splitting on ';' drops any charset parameter before the media type is compared.
        Assert.Equal(BrivetixRequestEncryptionConstants.EncryptedContentType, sent.ContentType?.Split(';')[0]);
        Assert.Equal("1", sent.Headers[BrivetixRequestEncryptionConstants.EncryptedHeader]);
        Assert.Equal("1", sent.Headers[BrivetixRequestEncryptionConstants.WindowsClientHeader]);
        Assert.Equal("application/json", sent.Headers[BrivetixRequestEncryptionConstants.OriginalContentTypeHeader]);
        // For this request type only istemciAnahtar is encrypted, while search and kategori stay
        // readable.
        Assert.Equal("K1", Decrypt(sent.Json.GetProperty("istemciAnahtar").GetString()!));
        Assert.Equal("parol", sent.Json.GetProperty("search").GetString());
        Assert.Equal("vitamin", sent.Json.GetProperty("kategori").GetString());
    }

    [Fact]
    public async Task BodyOfUnknownType_EncryptsEveryStringField_NestedToo_NumbersPlain()
    {
        using var server = new LoopbackServer(_ => Reply.Json("""{"success":true,"data":{}}"""));
        var api = BrivetixApiClientFactory.Create(server.BaseUrl, null, Key);

        await api.CreateClientEmanetVerAsync(new ClientEmanetVerRequest
        {
            IstemciAnahtar = "K1",
            ReceteNo = 9,
            Ilaclar = [new ClientEmanetIlacItemRequest { Barkod = "8699" }]
        });

        // For this type every string is encrypted, including those inside list items, while the
        // number receteNo stays a plain JSON number.
        var body = server.Requests.Single().Json;
        Assert.Equal("K1", Decrypt(body.GetProperty("istemciAnahtar").GetString()!));
        Assert.Equal("8699", Decrypt(body.GetProperty("ilaclar")[0].GetProperty("barkod").GetString()!));
        Assert.Equal(9, body.GetProperty("receteNo").GetInt32());
    }

    /// <summary>Reverses the documented format: prefix + base64(nonce 12 | ciphertext | tag 16), AES-GCM, key = SHA-256 of the configured key.</summary>
    private static string Decrypt(string value)
    {
        Assert.StartsWith(BrivetixRequestEncryptionConstants.EncryptedFieldPrefix, value);
        var data = Convert.FromBase64String(value[BrivetixRequestEncryptionConstants.EncryptedFieldPrefix.Length..]);
        // 28 = 12 nonce bytes + 16 tag bytes. For example, "K1" (2 bytes) gives 30 bytes of data
        // and a 2-byte plaintext.
        var plain = new byte[data.Length - 28];
        // The SHA-256 hash is 32 bytes, which gives an AES-256 key. The tag size of 16 must match
        // the size used for encryption.
        using var aes = new AesGcm(SHA256.HashData(Encoding.UTF8.GetBytes(Key)), 16);
        // AesGcm.Decrypt throws when the tag does not verify, so a wrong key or altered bytes
        // fails the test.
        aes.Decrypt(data[..12], data[12..^16], data[^16..], plain);
        return Encoding.UTF8.GetString(plain);
    }
}
