/*
 * Builds the request for a drug's usage texts in a chosen label language, and joins the returned
 * indication and warning into the description (footer) text of the label.
 */
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Helpers;

public static class ClientIlacKullanimBilgiRequestFactory
{
    /// <summary>dil and dilKodu are the language code and prefix of TarifEtiketiDilHelper.</summary>
    public static ClientIlacKullanimBilgiRequest Create(
        string istemciAnahtar,
        string barkod,
        string? adet,
        string? periyot,
        string? doz,
        int dil,
        string dilKodu) => new()
    {
        IstemciAnahtar = istemciAnahtar,
        Barkod = barkod.Trim(),
        Adet = adet,
        Periyot = periyot,
        Doz = doz,
        Dil = dil,
        DilKodu = dilKodu
    };

    /// <summary>
    /// Indication and warning joined by a space, leaving out whichever is blank, the same way a
    /// customised text builds the description; both blank gives "".
    /// </summary>
    public static string BuildAltBilgi(ClientIlacKullanimBilgiResponse bilgi) =>
        string.Join(" ", new[] { bilgi.Endikasyon, bilgi.Uyari }
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Select(x => x!.Trim()));
}
