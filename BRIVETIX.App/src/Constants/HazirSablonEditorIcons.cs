/*
 * Maps label template elements to icon URIs under one relative asset folder. Each public field is
 * built once from a file name by Icon. ForPalettePayload picks an icon for a palette entry and
 * hands any "bound:" entry on to ForBindingKey. Both lookups fall back to the generic Alan icon,
 * so an unknown type or key still yields a usable URI rather than null.
 */
using System;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Constants;

public static class HazirSablonEditorIcons
{
    /// <summary>
    /// All icon URIs are this folder plus a file name, so moving the folder needs only this line.
    /// </summary>
    private const string Root = "/Assets/Icons/Labels/HazirSablon/";

    private static Uri Icon(string fileName) => new(Root + fileName, UriKind.Relative);

    public static readonly Uri Plus = Icon("Plus.svg");
    public static readonly Uri Satir = Icon("Satir.svg");
    public static readonly Uri IcSatir = Icon("IcSatir.svg");
    public static readonly Uri IkiBol = Icon("IkiBol.svg");
    public static readonly Uri UcBol = Icon("UcBol.svg");
    public static readonly Uri Cizgi = Icon("Cizgi.svg");
    public static readonly Uri Metin = Icon("Metin.svg");
    public static readonly Uri Kutu = Icon("Kutu.svg");
    public static readonly Uri Resim = Icon("Resim.svg");
    public static readonly Uri EczaneBaslik = Icon("EczaneBaslik.svg");
    public static readonly Uri Kisi = Icon("Kisi.svg");
    public static readonly Uri Telefon = Icon("Telefon.svg");
    public static readonly Uri Adres = Icon("Adres.svg");
    public static readonly Uri Alan = Icon("Alan.svg");
    public static readonly Uri Ilac = Icon("Ilac.svg");
    public static readonly Uri Takvim = Icon("Takvim.svg");
    public static readonly Uri Fiyat = Icon("Fiyat.svg");
    public static readonly Uri Kaydet = Icon("Kaydet.svg");
    public static readonly Uri Sil = Icon("Sil.svg");
    public static readonly Uri Yazdir = Icon("Yazdir.svg");
    public static readonly Uri Chevron = Icon("Chevron.svg");
    public static readonly Uri Zoom = Icon("Zoom.svg");
    public static readonly Uri MaymunGozAcik = Icon("MaymunGozAcik.svg");
    public static readonly Uri MaymunGozKapali = Icon("MaymunGozKapali.svg");
    /// <summary>
    /// The only PNG in the set; every other icon here is an SVG.
    /// </summary>
    public static readonly Uri Qr = Icon("Qr.png");
    public static readonly Uri TabBilgi = Icon("TabBilgi.svg");
    public static readonly Uri TabIcerik = Icon("TabIcerik.svg");
    public static readonly Uri TabStil = Icon("TabStil.svg");
    public static readonly Uri TabOzellikler = Icon("TabOzellikler.svg");

    /// <summary>
    /// Tests the payload in order: first against the element type names, then against "qr", then
    /// against the "bound:" prefix. Every test ignores case, so "text", "Text" and "TEXT" all give
    /// Metin. Expects a non-null payload.
    /// </summary>
    public static Uri ForPalettePayload(string payload)
    {
        if (string.Equals(payload, LabelDesignElementType.Text.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            return Metin;
        }

        if (string.Equals(payload, LabelDesignElementType.Rectangle.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            return Kutu;
        }

        if (string.Equals(payload, LabelDesignElementType.Line.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            return Cizgi;
        }

        if (string.Equals(payload, LabelDesignElementType.Image.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            return Resim;
        }

        // QR is matched by a literal payload rather than by an element type name.
        if (string.Equals(payload, "qr", StringComparison.OrdinalIgnoreCase))
        {
            return Qr;
        }

        if (string.Equals(payload, LabelDesignElementType.PharmacyHeader.ToString(), StringComparison.OrdinalIgnoreCase))
        {
            return EczaneBaslik;
        }

        // For "bound:Telefon" the prefix check passes, the slice drops the six prefix characters,
        // and ForBindingKey("Telefon") returns Telefon. "BOUND:Telefon" works too, because this
        // check ignores case.
        if (payload.StartsWith("bound:", StringComparison.OrdinalIgnoreCase))
        {
            return ForBindingKey(payload["bound:".Length..]);
        }

        // Any other payload, including an empty one, gets the generic field icon.
        return Alan;
    }

    /// <summary>
    /// Maps a binding key by exact, case-sensitive match: "Telefon" gives Telefon, but "telefon"
    /// falls through to Alan, unlike the case-insensitive tests in ForPalettePayload.
    /// </summary>
    public static Uri ForBindingKey(string? bindingKey)
    {
        // Null, empty or whitespace keys go straight to the fallback, including the empty rest of
        // a bare "bound:" payload.
        if (string.IsNullOrWhiteSpace(bindingKey))
        {
            return Alan;
        }

        return bindingKey switch
        {
            "EczaneAdi" or "EczaciAdi" or "DoktorAdi" or "HastaAdi" => Kisi,
            "Telefon" => Telefon,
            "Adres" => Adres,
            "Header" or "EczaneBaslik" => EczaneBaslik,
            "IlacAdi" or "Periyot" or "Barkod" or "Adet" or "Doz" or "Uvh"
                or "KullanimOzeti" or "TarifAciklama" or "KullanimSatirlari" => Ilac,
            "ReceteTarihi" or "IlacBitisTarihi" or "FiyatTarih" => Takvim,
            "IlacFark" or "Fiyat" or "Toplam" or "MustahzarUcretM" or "MustahzarUcretE"
                or "RecetePayM" or "RecetePayE" or "IlacKatkiM" => Fiyat,
            _ => Alan,
        };
    }
}
