/*
 * Works out the text a label element shows, taking live Hesap, Tarif, Price, Emanet and
 * SonraTeslim data from a binding context when there is one. ResolveDisplay chooses the path by
 * element type. Resolve tries the context first, then the element's own text, then the field's
 * preview. ResolveFromContext maps each binding key to a value, and the small helpers format
 * addresses, headers and money.
 */
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignBindingResolver
{
    /// <summary>
    /// Money uses tr-TR formatting, so 1234.5 becomes "1.234,50".
    /// </summary>
    private static readonly System.Globalization.CultureInfo Tr =
        System.Globalization.CultureInfo.GetCultureInfo("tr-TR");

    public static string ResolveDisplay(LabelDesignElement element, LabelDesignBindingContext? context = null)
    {
        // GondericiAlici elements never read the context; the role key picks TextSecondary or
        // Text.
        if (element.Type == LabelDesignElementType.GondericiAlici)
            return LabelDesignGondericiAliciRoles.IsAlici(element.BindingKey)
                ? element.TextSecondary ?? string.Empty
                : element.Text ?? string.Empty;

        // Rectangles, lines and images show their own Text even when they carry a binding key.
        if (!string.IsNullOrWhiteSpace(element.BindingKey)
            && element.Type is not LabelDesignElementType.Rectangle
                and not LabelDesignElementType.Line
                and not LabelDesignElementType.Image)
        {
            return Resolve(element.BindingKey, context, element.Text);
        }

        return element.Text ?? string.Empty;
    }

    public static string Resolve(string bindingKey, LabelDesignBindingContext? context, string? fallback = null)
    {
        if (string.IsNullOrWhiteSpace(bindingKey))
            return fallback ?? string.Empty;

        // A non-null context value wins even when it is empty, which hides the design text. Null
        // means there is no data and lets the fallback through.
        var live = ResolveFromContext(bindingKey, context);
        if (live is not null)
            return live;

        if (!string.IsNullOrWhiteSpace(fallback))
            return fallback;

        // The last resort is the catalogue preview; an unknown key gives an empty string.
        var field = LabelDesignBindingAlanlari.Find(bindingKey);
        if (field is { } f && !string.IsNullOrWhiteSpace(f.Preview))
            return f.Preview;

        return string.Empty;
    }

    private static string? ResolveFromContext(string bindingKey, LabelDesignBindingContext? context)
    {
        if (context is null)
            return null;

        var hesap = context.Hesap;
        var tarif = context.Tarif;
        var price = context.Price;
        var emanet = context.Emanet;
        var sonra = context.SonraTeslim;

        // There are three kinds of result. Null, when the source object is missing or the key is
        // unknown, lets the fallback show. An empty string, when the source exists but the field
        // is empty or a show flag is off, leaves the label blank. Otherwise the value is returned.
        // For example, "KullanimOzeti" with a Tarif whose UsageHighlight is null gives "". Keys
        // with several sources take the first non-blank one, in the order listed.
        return bindingKey switch
        {
            "EczaneAdi" => context.ShowEczaneAdi
                ? First(hesap?.EczaneAd, hesap?.FirmaAd)
                : string.Empty,
            "Telefon" => context.ShowEczaneTelefon
                ? First(
                    context.EtiketteTelefonOverride,
                    hesap?.Telefon,
                    hesap?.CepTelefon)
                : string.Empty,
            "Adres" => BuildAdres(hesap),
            "Gnl" => hesap?.Gln,
            "EczaciAdi" => hesap?.EczaciAdSoyad,
            "Header" => BuildHeader(hesap, context),
            "HastaAdi" => First(
                sonra?.PatientName,
                tarif?.PatientName,
                price?.PatientName),
            "DoktorAdi" => tarif?.DoctorName,
            "ReceteTarihi" => tarif?.PrescriptionDate,
            "IlacBitisTarihi" => tarif?.DrugEndDate,
            "EczaneBaslik" => First(
                sonra?.PharmacyHeader,
                tarif?.PharmacyHeader,
                price?.PharmacyHeader,
                emanet?.PharmacyHeader,
                BuildHeader(hesap, context)),
            "KullanimOzeti" => tarif is null ? null : tarif.UsageHighlight ?? string.Empty,
            "IlacAdi" => First(tarif?.DrugTitle, emanet?.DrugTitle),
            "TarifAciklama" => tarif is null ? null : tarif.Description ?? string.Empty,
            "Uvh" => tarif is null ? null : tarif.UvhDescription ?? string.Empty,
            "Fiyat" => tarif?.Price,
            "Barkod" => First(tarif?.Barkod, emanet?.Barkod),
            "Adet" => tarif?.Adet,
            "Periyot" => tarif?.Periyot,
            "Doz" => tarif?.Doz,
            "KullanimSatirlari" => tarif is null
                ? null
                : tarif.UsageLines is { Count: > 0 } l
                    ? string.Join(" / ", l)
                    : tarif.UsageHighlight ?? string.Empty,
            "RecetePayM" => FormatMoney(price?.RecetePayM),
            "RecetePayE" => FormatMoney(price?.RecetePayE),
            "MustahzarUcretM" => FormatMoney(price?.MustahzarUcretM),
            "MustahzarUcretE" => FormatMoney(price?.MustahzarUcretE),
            "IlacFark" => FormatMoney(price?.IlacFark),
            "IlacKatkiM" => FormatMoney(price?.IlacKatkiM),
            "Toplam" => FormatMoney(price?.Toplam),
            "ReceteNo" => First(sonra?.PrescriptionNumber, price?.PrescriptionNumber),
            "FiyatTarih" => price?.Tarih,
            "EmanetUyari" => emanet is null ? null : emanet.Uyari ?? string.Empty,
            "EmanetTeslimIfade" => emanet is null ? null : emanet.TeslimIfade ?? string.Empty,
            "EmanetAciklama" => emanet is null ? null : emanet.Aciklama ?? string.Empty,
            "EmanetTarih" => emanet is null ? null : emanet.TarihText ?? string.Empty,
            "SonraTeslimSiraNo" => sonra?.SequenceText,
            "SonraTeslimIlacSatirlari" => sonra is null ? null : sonra.DrugLinesText ?? string.Empty,
            "SonraTeslimKalanOdeme" => sonra is null ? null : sonra.RemainingPaymentText ?? string.Empty,
            "SonraTeslimTarih" => sonra is null ? null : sonra.TarihText ?? string.Empty,
            _ => null
        };
    }

    private static string? BuildHeader(ClientHesapResponse? hesap, LabelDesignBindingContext context)
    {
        if (hesap is null)
            return null;
        // Name and phone follow the same show flags and the same override order as the EczaneAdi
        // and Telefon keys.
        var ad = context.ShowEczaneAdi ? First(hesap.EczaneAd, hesap.FirmaAd) : null;
        var tel = context.ShowEczaneTelefon
            ? First(context.EtiketteTelefonOverride, hesap.Telefon, hesap.CepTelefon)
            : null;
        // The result is "name phone" joined by a space, or whichever one exists, or null when
        // neither does.
        if (string.IsNullOrWhiteSpace(ad) && string.IsNullOrWhiteSpace(tel))
            return null;
        if (string.IsNullOrWhiteSpace(tel))
            return ad;
        if (string.IsNullOrWhiteSpace(ad))
            return tel;
        return $"{ad} {tel}";
    }

    private static string? BuildAdres(ClientHesapResponse? hesap)
    {
        if (hesap is null)
            return null;
        // The parts are joined with ", " in the order Adres, IlceAd, IlAd, and blank parts are
        // skipped. If every part is blank, the result is null.
        var parts = new[] { hesap.Adres, hesap.IlceAd, hesap.IlAd }
            .Where(x => !string.IsNullOrWhiteSpace(x));
        var line = string.Join(", ", parts);
        return string.IsNullOrWhiteSpace(line) ? null : line;
    }

    private static string? FormatMoney(decimal? value)
    {
        // A null value stays null, so missing price data falls back like any other missing source.
        return value?.ToString("N2", Tr);
    }

    private static string? First(params string?[] values)
    {
        // Returns the first non-blank argument, or null when all are blank.
        return values.FirstOrDefault(v => !string.IsNullOrWhiteSpace(v));
    }
}
