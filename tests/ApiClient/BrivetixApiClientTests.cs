/*
 * Runs the API client built by BrivetixApiClientFactory.Create against a LoopbackServer whose
 * reply function chooses the answer from the method and path. Each test then checks two things:
 * the decoded results and the requests the server recorded. Because each call is awaited before
 * the next one starts, the index in Requests matches the order of the calls. The tests cover
 * reference-table routes, query-string encoding, JSON property names, a streamed download with
 * progress, a multipart upload, how failures are mapped to messages, and the bearer header.
 */
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Requests;
using Xunit;

namespace BRIVETIX.Tests.ApiClient;

public class BrivetixApiClientTests
{
    [Fact]
    public async Task ReferenceTable_RoundTrip_SendsListGetCreateUpdateDelete()
    {
        // The arms are tried in order, so the list POST is matched by its path before the general
        // POST arm. That arm answers the create call with id 6. GET returns the record, and PUT
        // and DELETE fall through to data true.
        using var server = new LoopbackServer(r => r.Method switch
        {
            "POST" when r.Path == "/api/atc/liste" => Reply.Json("""{"success":true,"data":{"recordsTotal":1}}"""),
            "GET" => Reply.Json("""{"success":true,"data":{"no":5,"ad":"Asetil"}}"""),
            "POST" => Reply.Json("""{"success":true,"data":{"no":6}}"""),
            _ => Reply.Json("""{"success":true,"data":true}""")
        });
        var api = BrivetixApiClientFactory.Create(server.BaseUrl);

        // These five calls become r[0] to r[4], in this order.
        var liste = await api.GetAtcListeAsync(new AtcListeRequest { Search = "A" });
        var detay = await api.GetAtcByIdAsync(5);
        var yeni = await api.CreateAtcAsync(new CreateAtcRequest { Ad = "Yeni" });
        var guncel = await api.UpdateAtcAsync(5, new CreateAtcRequest { Ad = "Degisti" });
        var silindi = await api.DeleteAtcAsync(5);

        Assert.Equal(1, liste.Data!.RecordsTotal);
        Assert.Equal("Asetil", detay.Data!.Ad);
        Assert.Equal(6, yeni.Data!.No);
        Assert.True(guncel.Data && silindi.Data);
        var r = server.Requests;
        // These names are read in PascalCase ("Search", "Ad"), while the client-account test reads
        // camelCase ("telefon"). Property casing is therefore asserted per request type.
        Assert.Equal("A", r[0].Json.GetProperty("Search").GetString());
        Assert.Equal(("GET", "/api/atc/5"), (r[1].Method, r[1].Path));
        Assert.Equal(("POST", "/api/atc", "Yeni"), (r[2].Method, r[2].Path, r[2].Json.GetProperty("Ad").GetString()));
        // The update path joins base and id with a hidden-table separator; only its ends are checked.
        Assert.Equal("PUT", r[3].Method);
        Assert.StartsWith("/api/atc", r[3].Path);
        Assert.EndsWith("5", r[3].Path);
        Assert.Equal("Degisti", r[3].Json.GetProperty("Ad").GetString());
        Assert.Equal(("DELETE", "/api/atc/5"), (r[4].Method, r[4].Path));
    }

    [Fact]
    public async Task ClientHesap_GetByKey_AndUpdateWithPut()
    {
        // GET returns the account, and any other method (here the PUT) gets true.
        using var server = new LoopbackServer(r => r.Method == "GET"
            ? Reply.Json("""{"success":true,"data":{"eczaneAd":"Deva","ilNo":34,"duzenlenebilir":true}}""")
            : Reply.Json("""{"success":true,"data":true}"""));
        var api = BrivetixApiClientFactory.Create(server.BaseUrl);

        var hesap = await api.GetClientHesapAsync("K 1");
        var kayit = await api.UpdateClientHesapAsync(new ClientHesapUpdateRequest { IstemciAnahtar = "K1", Telefon = "0212", Il = 34 });

        Assert.Equal(("Deva", 34, true), (hesap.Data!.EczaneAd, hesap.Data.IlNo, hesap.Data.Duzenlenebilir));
        Assert.True(kayit.Success && kayit.Data);
        // The space in the key "K 1" must arrive percent-encoded as %20.
        Assert.Equal("/api/client/hesap?istemciAnahtar=K%201", server.Requests[0].Path);
        Assert.Equal(("PUT", "/api/client/hesap"), (server.Requests[1].Method, server.Requests[1].Path));
        // The body uses camelCase names, and Il = 34 is sent as a JSON number, so GetInt32 reads
        // it.
        Assert.Equal("0212", server.Requests[1].Json.GetProperty("telefon").GetString());
        Assert.Equal(34, server.Requests[1].Json.GetProperty("il").GetInt32());
    }

    [Fact]
    public async Task SaveClientRecete_PostsPrescriptionWithDrugs()
    {
        // Every request gets this same answer, so only the recorded request shows what was sent.
        using var server = new LoopbackServer(_ => Reply.Json("""{"success":true,"data":{"receteNo":42,"yeniKayit":true}}"""));
        var api = BrivetixApiClientFactory.Create(server.BaseUrl);
        var request = new ClientReceteKaydetRequest
        {
            IstemciAnahtar = "K1",
            Recete = new ClientRecetePayload { EReceteNumara = "1A2B", IlacListesi = [new ClientReceteIlacPayload { Barkod = "8699546090011", Tutar = 12.5m }] }
        };

        var sonuc = await api.SaveClientReceteAsync(request);

        Assert.Equal((42, true), (sonuc.Data!.ReceteNo, sonuc.Data.YeniKayit));
        var sent = server.Requests.Single();
        Assert.Equal(("POST", "/api/client/recete"), (sent.Method, sent.Path));
        // The drug list is nested under recete.ilacListesi. The amount 12.5m must come back as the
        // JSON number 12.5.
        var ilac = sent.Json.GetProperty("recete").GetProperty("ilacListesi")[0];
        Assert.Equal("8699546090011", ilac.GetProperty("barkod").GetString());
        Assert.Equal(12.5m, ilac.GetProperty("tutar").GetDecimal());
    }

    [Fact]
    public async Task UpdateCheck_ThenDownload_WritesFileAndReportsProgress()
    {
        // (byte)i keeps only the low 8 bits, so the 200,000 bytes cycle through 0 to 255. A
        // truncated or reordered file then fails the byte comparison.
        var paket = Enumerable.Range(0, 200_000).Select(i => (byte)i).ToArray();
        // Only the check path, which carries a query string, gets JSON. The download request gets
        // the raw bytes.
        using var server = new LoopbackServer(r => r.Path.StartsWith("/api/client/guncelleme/kontrol")
            ? Reply.Json("""{"success":true,"data":{"guncellemeVar":true,"guncellemeNo":7}}""")
            : new Reply(200, "application/octet-stream", paket));
        var api = BrivetixApiClientFactory.Create(server.BaseUrl);
        var hedef = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "setup.msi");
        var ilerleme = new List<(int Yuzde, long Okunan, long Toplam)>();

        var kontrol = await api.ClientGuncellemeKontrolAsync("K1", "1.2.0", "stable");
        // The update number 7 from the check answer feeds the download. The callback receives the
        // percentage, the bytes read and the total.
        var yol = await api.IndirGuncellemeDosyaAsync(kontrol.Data!.GuncellemeNo!.Value, "K1", hedef, (p, o, t) => ilerleme.Add((p, o, t)));

        Assert.Equal("/api/client/guncelleme/kontrol?istemciAnahtar=K1&mevcutSurum=1.2.0&kanal=stable", server.Requests[0].Path);
        Assert.True(kontrol.Data.GuncellemeVar);
        Assert.Equal(paket, await File.ReadAllBytesAsync(yol));
        // The last report must be (100, 200000, 200000), and every report carries the full length
        // as its total.
        Assert.Equal((100, paket.Length, paket.Length), ilerleme[^1]);
        Assert.All(ilerleme, x => Assert.Equal(paket.Length, x.Toplam));
        Directory.Delete(Path.GetDirectoryName(hedef)!, true);
    }

    [Fact]
    public async Task UploadProfilFoto_SendsMultipartJpeg()
    {
        using var server = new LoopbackServer(_ => Reply.Json("""{"success":true,"data":{"profilFotoYol":"/p/1.jpg","profilFotoSurum":3}}"""));
        var api = BrivetixApiClientFactory.Create(server.BaseUrl);

        var sonuc = await api.UploadClientProfilFotoAsync("K1", new MemoryStream("JPEGDATA"u8.ToArray()), "profil.jpg");

        Assert.Equal(("/p/1.jpg", 3), (sonuc.Data!.ProfilFotoYol, sonuc.Data.ProfilFotoSurum));
        var sent = server.Requests.Single();
        Assert.Equal(("POST", "/api/client/hesap/profil-foto"), (sent.Method, sent.Path));
        // The body text must contain the form field name, the part's image/jpeg type, the file
        // name and the raw bytes.
        Assert.StartsWith("multipart/form-data", sent.ContentType);
        Assert.Contains("istemciAnahtar", sent.Text);
        Assert.Contains("image/jpeg", sent.Text);
        Assert.Contains("profil.jpg", sent.Text);
        Assert.Contains("JPEGDATA", sent.Text);
    }

    /// <summary>
    /// Case 500 has success true yet still fails, so the status wins over the flag. The other cases
    /// give, in order, the server's own message, a message for non-JSON text, one for an empty body
    /// and one for unparseable JSON.
    /// </summary>
    [Theory]
    [InlineData(400, """{"success":false,"message":"Geçersiz istek"}""", "Geçersiz istek")]
    [InlineData(500, """{"success":true}""", "API HTTP 500")]
    [InlineData(502, "<html>Bad gateway</html>", "API sözleşmeye uygun JSON döndürmedi (HTTP 502)")]
    [InlineData(200, "", "API boş cevap döndürdü (HTTP 200)")]
    [InlineData(200, "{bozuk", "API yanıtı çözümlenemedi (HTTP 200)")]
    public async Task FailedOrMalformedAnswer_ComesBackAsFailureWithMessage(int status, string body, string message)
    {
        using var server = new LoopbackServer(_ => Reply.Json(body, status));
        var api = BrivetixApiClientFactory.Create(server.BaseUrl);

        var sonuc = await api.GetAtcByIdAsync(1);

        Assert.False(sonuc.Success);
        // StartsWith lets the client append further detail after the expected message.
        Assert.StartsWith(message, sonuc.Message);
    }

    [Fact]
    public async Task BearerToken_IsSentOnceSet()
    {
        using var server = new LoopbackServer(_ => Reply.Json("""{"success":true,"data":{}}"""));
        var api = BrivetixApiClientFactory.Create(server.BaseUrl);

        await api.ValidateTokenAsync();
        api.SetBearerToken("tok-1");
        await api.ValidateTokenAsync();

        // NameValueCollection returns null for a missing name, so the first request must have no
        // Authorization header at all.
        Assert.Null(server.Requests[0].Headers["Authorization"]);
        Assert.Equal("Bearer tok-1", server.Requests[1].Headers["Authorization"]);
    }
}
