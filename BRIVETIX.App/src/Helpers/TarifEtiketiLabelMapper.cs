/*
 * Turns pharmacy input (entered drug rows or a fetched prescription) into label models and
 * assembles them into a print page. FromRows or FromClientRecete produce one label per drug, and
 * WithKullanimBilgi or WithOzellestirme can then rewrite a label's usage and description texts.
 * BuildPage puts a price summary item first and then one item per label: the label itself in
 * standard mode, or a copy reshaped by BuildUsageYellowLabel in elderly mode. Prices stay strings
 * on the labels and are parsed back by TryParsePrice, both for the page total and for the
 * contribution amount.
 */
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;
using BRIVETIX.Shared.Models.Responses;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace BRIVETIX.App.Helpers;
public static class TarifEtiketiLabelMapper
{
    /// <summary>
    /// İlaç Ekle satırlarından etiket sayfası üretir (kopya sayısı CK = CK&apos;daki Miktar).
    /// </summary>
    public static TarifEtiketiLabelPageModel BuildPageFromRows(IEnumerable<IlacEkleRowModel> rows, bool elderlyMode = false)
    {
        // Empty rows are dropped before the page is built, so an all-empty grid still yields a
        // page that holds only the price summary.
        IReadOnlyList<TarifEtiketiLabelModel> labels = FromRows(rows);
        return BuildPage(labels, elderlyMode);
    }

    /// <summary>
    /// Etiket listesi: fiyat sayfası + normal modda ilaç etiketleri, yaşlı modda sarı etiketler.
    /// </summary>
    public static TarifEtiketiLabelPageModel BuildPage(IReadOnlyList<TarifEtiketiLabelModel> labels, bool elderlyMode = false)
    {
        // Labels whose price is blank or unparseable add nothing to the total instead of failing
        // the page.
        decimal total = SumPrices(labels);
        DateTime now = DateTime.Today;
        string dateText = now.ToString("dd.MM.yyyy", CultureInfo.GetCultureInfo("tr-TR"));
        // The price summary reads its patient name and contribution amount from the first label
        // only, and copes with an empty list where this is null.
        TarifEtiketiLabelModel? first = labels.FirstOrDefault();

        // The price detail item is always first, even when there are no labels.
        List<TarifEtiketiLabelListItem> items =
        [
            new TarifEtiketiLabelListItem
            {
                Kind = TarifEtiketiLabelKind.PriceDetail,
                PriceDetail = BuildPriceDetail(first, total, dateText),
            },
        ];

        foreach (TarifEtiketiLabelModel label in labels)
        {
            // Elderly mode never places the original label on the page; it uses a reshaped copy
            // whose usage text is split into lines.
            if (elderlyMode)
            {
                items.Add(
                    new TarifEtiketiLabelListItem
                    {
                        Kind = TarifEtiketiLabelKind.UsageYellow,
                        Label = BuildUsageYellowLabel(label),
                    });
            }
            else
            { 
                items.Add(
                    new TarifEtiketiLabelListItem
                    {
                        Kind = TarifEtiketiLabelKind.DrugStandard,
                        Label = label,
                    });
            }
        }

        return new TarifEtiketiLabelPageModel
        {
            Items = items,
            TotalPrice = total,
        };
    }

    /// <summary>
    /// Gives a blank label with only the fixed header and a single copy.
    /// </summary>
    public static TarifEtiketiLabelListItem CreateFreeLabelItem() =>
        new()
        {
            Kind = TarifEtiketiLabelKind.FreeLabel,
            Label = new TarifEtiketiLabelModel
            {
                PharmacyHeader = "GallaRa 0 212 XXX XX XX",
                CopyCount = 1,
            },
        };

    /// <summary>
    /// ToList materializes the result, so MapRow runs once per row here and reads today's date at
    /// that moment.
    /// </summary>
    public static IReadOnlyList<TarifEtiketiLabelModel> FromRows(IEnumerable<IlacEkleRowModel> rows) =>
        rows
            .Where(row => !row.IsEmpty)
            .Select(MapRow)
            .ToList();

    public static IReadOnlyList<TarifEtiketiLabelModel> FromClientRecete(ClientReceteDetayResponse detay)
    {
        string hasta = detay.SahipAdSoyad ?? string.Empty;
        string doktor = detay.DoktorAdSoyad ?? string.Empty;
        // The prescription-wide dates become empty strings when absent; ilacTarihi is the fallback
        // end date for drugs without their own date.
        string tarih = detay.Tarih?.ToString("dd.MM.yyyy", CultureInfo.GetCultureInfo("tr-TR")) ?? string.Empty;
        string ilacTarihi = detay.IlacTarihi?.ToString("dd.MM.yyyy", CultureInfo.GetCultureInfo("tr-TR")) ?? string.Empty;

        return (detay.IlacListesi ?? new List<ClientReceteIlacDetayResponse>())
            .Select(i => new TarifEtiketiLabelModel
            {
                PatientName = hasta,
                DoctorName = doktor,
                PrescriptionDate = tarih,
                DrugEndDate = i.VerilecebilecegiTarih?.ToString("dd.MM.yyyy", CultureInfo.GetCultureInfo("tr-TR")) ?? ilacTarihi,
                PharmacyHeader = "GallaRa 0 212 XXX XX XX",
                DrugTitle = i.Ad ?? string.Empty,
                Description = i.Mesaj ?? string.Empty,
                UsageHighlight = FormatUsage(i.Adet, i.Periyot, i.Doz),
                Price = i.Tutar?.ToString("N2", CultureInfo.GetCultureInfo("tr-TR")) ?? string.Empty,
                CopyCount = 3,
                UsageLines = BuildUsageLines(i.Adet, i.Periyot, i.Doz),
                Barkod = i.Barkod ?? string.Empty,
                Adet = i.Adet ?? string.Empty,
                Periyot = i.Periyot ?? string.Empty,
                Doz = i.Doz ?? string.Empty,
            })
            .ToList();
    }

    /// <summary>
    /// Tarif özelleştirme seçimiyle etiket metinlerini değiştirir.
    /// </summary>
    public static TarifEtiketiLabelModel WithKullanimBilgi(
        TarifEtiketiLabelModel source,
        string kullanimTarif,
        string description,
        string uvhDescription,
        bool forceReplace = false)
    {
        // Builds a new model instead of mutating the source. Without forceReplace, a blank
        // argument keeps the source's text; with it, blank arguments clear the field to an empty
        // string.
        return new TarifEtiketiLabelModel
        {
            PatientName = source.PatientName,
            DoctorName = source.DoctorName,
            PrescriptionDate = source.PrescriptionDate,
            DrugEndDate = source.DrugEndDate,
            PharmacyHeader = source.PharmacyHeader,
            UsageHighlight = forceReplace || !string.IsNullOrWhiteSpace(kullanimTarif)
                ? (kullanimTarif ?? string.Empty)
                : source.UsageHighlight,
            DrugTitle = source.DrugTitle,
            Description = forceReplace || !string.IsNullOrWhiteSpace(description)
                ? (description ?? string.Empty)
                : source.Description,
            UvhDescription = forceReplace || !string.IsNullOrWhiteSpace(uvhDescription)
                ? (uvhDescription ?? string.Empty)
                : source.UvhDescription,
            Price = source.Price,
            CopyCount = source.CopyCount,
            UsageLines = forceReplace || !string.IsNullOrWhiteSpace(kullanimTarif)
                ? string.IsNullOrWhiteSpace(kullanimTarif)
                    ? Array.Empty<string>()
                    : new[] { kullanimTarif.Trim() }
                : source.UsageLines,
            Barkod = source.Barkod,
            Adet = source.Adet,
            Periyot = source.Periyot,
            Doz = source.Doz,
            DesignJson = source.DesignJson,
        };
    }

    /// <summary>
    /// Özelleştirme penceresindeki tüm dillerden eczacının aktif dilindeki metni seçer.
    /// </summary>
    public static TarifEtiketiLabelModel WithOzellestirme(
        TarifEtiketiLabelModel source,
        TarifOzellestirmeState state,
        string languageCode)
    {
        // Any choice other than Ozellestir leaves the label untouched.
        if (state.TarifMetni != TarifMetniSecimi.Ozellestir)
            return source;

        // A missing code falls back to "TR"; others are trimmed and upper-cased, so " tr " and
        // "TR" match the same entry.
        string normalized = string.IsNullOrWhiteSpace(languageCode)
            ? "TR"
            : languageCode.Trim().ToUpperInvariant();

        // The code "BU" is looked up under the key "BG".
        if (normalized == "BU")
            normalized = "BG";

        // The exact lookup runs first; the loop then matches keys that differ only in case, in
        // case the dictionary compares keys case-sensitively.
        if (!state.DilMetinleri.TryGetValue(normalized, out TarifDilMetinleri? metinler))
        {
            foreach (KeyValuePair<string, TarifDilMetinleri> pair in state.DilMetinleri)
            {
                if (string.Equals(pair.Key, normalized, StringComparison.OrdinalIgnoreCase))
                {
                    metinler = pair.Value;
                    break;
                }
            }
        }

        if (metinler == null)
            return source;

        // The description is the indication and warning joined by a space, leaving out whichever
        // is blank.
        string aciklama = string.Join(" ",
            new[] { metinler.Endikasyon, metinler.Uyari }
                .Where(x => !string.IsNullOrWhiteSpace(x)));

        // When both are blank, the usage text also serves as the description.
        if (string.IsNullOrWhiteSpace(aciklama) && !string.IsNullOrWhiteSpace(metinler.KullanimTarifi))
            aciklama = metinler.KullanimTarifi.Trim();

        string? kullanim = string.IsNullOrWhiteSpace(metinler.KullanimTarifi) ? null : metinler.KullanimTarifi.Trim();
        string? uvh = string.IsNullOrWhiteSpace(metinler.Uvh) ? null : metinler.Uvh.Trim();

        // If the chosen language has no usable text at all, the label is returned as is.
        if (kullanim == null && string.IsNullOrWhiteSpace(aciklama) && uvh == null)
            return source;

        // forceReplace is set, but each argument already falls back to the source's value, so only
        // fields with customized text change. When kullanim is null, the source highlight is
        // passed through and UsageLines collapses to that single line.
        return WithKullanimBilgi(
            source,
            kullanim ?? source.UsageHighlight,
            string.IsNullOrWhiteSpace(aciklama) ? source.Description : aciklama,
            uvh ?? source.UvhDescription,
            forceReplace: true);
    }

    /// <summary>
    /// Blank parts are skipped, so ("2", null, "500 mg") gives "2 / 500 mg" and three blanks give
    /// an empty string.
    /// </summary>
    private static string FormatUsage(string? adet, string? periyot, string? doz)
    {
        IEnumerable<string> parts = new[] { adet, periyot, doz }.Where(x => !string.IsNullOrWhiteSpace(x));
        return string.Join(" / ", parts);
    }

    private static IReadOnlyList<string> BuildUsageLines(string? adet, string? periyot, string? doz)
    {
        List<string> lines = new();
        if (!string.IsNullOrWhiteSpace(adet))
            lines.Add($"Adet: {adet}");
        if (!string.IsNullOrWhiteSpace(periyot))
            lines.Add($"Periyot: {periyot}");
        if (!string.IsNullOrWhiteSpace(doz))
            lines.Add($"Doz: {doz}");
        return lines;
    }

    /// <summary>
    /// Public so callers can compute the same total BuildPage shows; skipped prices count as zero.
    /// </summary>
    public static decimal SumPrices(IEnumerable<TarifEtiketiLabelModel> labels)
    {
        decimal total = 0;
        foreach (TarifEtiketiLabelModel label in labels)
        {
            if (TryParsePrice(label.Price, out decimal value))
                total += value;
        }

        return total;
    }

    private static TarifEtiketiPriceDetailModel BuildPriceDetail(
        TarifEtiketiLabelModel? first,
        decimal total,
        string dateText)
    {
        // receteM and the zero fields are fixed values; only the contribution, total and date come
        // from the labels.
        decimal receteM = 3.76m;
        decimal katki = labelsSumKatki(first, total);

        return new TarifEtiketiPriceDetailModel
        {
            PharmacyHeader = "GallaRa 0 212 XXX XX XX",
            PatientName = first?.PatientName.ToUpper(CultureInfo.GetCultureInfo("tr-TR")) ?? "ELİF ŞAHİN",
            PrescriptionNumber = "2MWIAYU",
            RecetePayM = receteM,
            RecetePayE = 0m,
            MustahzarUcretM = 0m,
            MustahzarUcretE = 0m,
            IlacFark = 0m,
            IlacKatkiM = katki,
            Toplam = total,
            Tarih = dateText,
        };
    }

    /// <summary>
    /// The contribution is 15% of the first label's price when that price parses and is positive,
    /// so "40,00" gives 6.00. Otherwise it is 15% of the total, so 200 gives 30.00, and a zero
    /// total gives the fixed 18.51. Math.Round uses banker's rounding here, so an exact midpoint
    /// rounds to the even cent.
    /// </summary>
    private static decimal labelsSumKatki(TarifEtiketiLabelModel? first, decimal total)
    {
        if (first != null && TryParsePrice(first.Price, out decimal p) && p > 0)
            return Math.Round(p * 0.15m, 2);
        return total > 0 ? Math.Round(total * 0.15m, 2) : 18.51m;
    }

    private static TarifEtiketiLabelModel BuildUsageYellowLabel(TarifEtiketiLabelModel source)
    {
        // Explicit usage lines (from a prescription or a customization) win; otherwise the
        // highlight is split on '/'.
        IReadOnlyList<string> lines = source.UsageLines is { Count: > 0 }
            ? source.UsageLines
            : SplitUsageLines(source.UsageHighlight);

        // The drug title takes the header's place on the yellow label, with a fixed heading when
        // the title is blank.
        return new TarifEtiketiLabelModel
        {
            PatientName = source.PatientName,
            DoctorName = source.DoctorName,
            PrescriptionDate = source.PrescriptionDate,
            DrugEndDate = source.DrugEndDate,
            PharmacyHeader = string.IsNullOrWhiteSpace(source.DrugTitle) ? "İLAÇ KULLANIMI" : source.DrugTitle,
            UsageHighlight = source.UsageHighlight,
            DrugTitle = source.DrugTitle,
            Description = source.Description,
            UvhDescription = source.UvhDescription,
            Price = source.Price,
            CopyCount = source.CopyCount,
            Barkod = source.Barkod,
            Adet = source.Adet,
            Periyot = source.Periyot,
            Doz = source.Doz,
            UsageLines = lines,
        };
    }

    /// <summary>
    /// Turns "2 / 500 mg" into "✓ 2" and "✓ 500 mg"; parts that already begin with the check mark
    /// are not marked twice.
    /// </summary>
    private static IReadOnlyList<string> SplitUsageLines(string usageHighlight)
    {
        if (string.IsNullOrWhiteSpace(usageHighlight))
            return Array.Empty<string>();

        List<string> parts = usageHighlight
            .Split('/', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(p => p.StartsWith('✓') ? p : $"✓ {p}")
            .ToList();

        // A highlight made only of slashes leaves no parts, so the trimmed original becomes the
        // single line.
        return parts.Count > 0 ? parts : new[] { usageHighlight.Trim() };
    }

    /// <summary>
    /// Copies a label but puts back the fixed pharmacy header, undoing the drug-title header that
    /// BuildUsageYellowLabel sets.
    /// </summary>
    public static TarifEtiketiLabelModel ToDetailSource(TarifEtiketiLabelModel label) =>
        new()
        {
            PatientName = label.PatientName,
            DoctorName = label.DoctorName,
            PrescriptionDate = label.PrescriptionDate,
            DrugEndDate = label.DrugEndDate,
            PharmacyHeader = "GallaRa 0 212 XXX XX XX",
            UsageHighlight = label.UsageHighlight,
            DrugTitle = label.DrugTitle,
            Description = label.Description,
            UvhDescription = label.UvhDescription,
            Price = label.Price,
            CopyCount = label.CopyCount,
            Barkod = label.Barkod,
            Adet = label.Adet,
            Periyot = label.Periyot,
            Doz = label.Doz,
            UsageLines = label.UsageLines,
        };

    private static TarifEtiketiLabelModel MapRow(IlacEkleRowModel row)
    {
        // Entered rows have no dates of their own; the prescription date is today and the end date
        // is ten days later, both formatted without leading zeros.
        DateTime now = DateTime.Today;
        string prescriptionDate = now.ToString("d.M.yyyy", CultureInfo.GetCultureInfo("tr-TR"));
        string drugEndDate = now.AddDays(10).ToString("d.M.yyyy", CultureInfo.GetCultureInfo("tr-TR"));
        // The trimmed name is used both for the upper-cased title and for the keyword checks that
        // choose the description texts.
        string drugName = row.DrugName.Trim();

        return new TarifEtiketiLabelModel
        {
            PatientName = row.PatientName.Trim(),
            DoctorName = "MURAT ARSLAN",
            PrescriptionDate = prescriptionDate,
            DrugEndDate = drugEndDate,
            PharmacyHeader = "GallaRa 0 212 XXX XX XX",
            UsageHighlight = BuildUsageHighlight(row),
            DrugTitle = drugName.ToUpper(CultureInfo.GetCultureInfo("tr-TR")),
            Description = BuildDescription(drugName),
            UvhDescription = BuildUvhDescription(drugName),
            Price = row.Price.Trim(),
            CopyCount = ParseCopyCount(row.Quantity1),
            Barkod = row.Barkod.Trim(),
        };
    }

    /// <summary>
    /// Each non-blank field adds a time-of-day part; Quantity1 fills the evening part and also sets
    /// the copy count in MapRow.
    /// </summary>
    private static string BuildUsageHighlight(IlacEkleRowModel row)
    {
        List<string> parts = new();
        if (!string.IsNullOrWhiteSpace(row.Dose1))
            parts.Add($"Sabah {row.Dose1}");
        if (!string.IsNullOrWhiteSpace(row.Dose2))
            parts.Add($"Öğle {row.Dose2}");
        if (!string.IsNullOrWhiteSpace(row.Quantity1))
            parts.Add($"Akşam {row.Quantity1}");

        // With no dose fields filled, a fixed once-daily text is used and the period is ignored.
        if (parts.Count == 0)
            return "Günde 1 Tablet Aç veya Tok Karnına";

        // Index 0 and out-of-range indexes both fall back to "Günlük"; for example, Dose1 "1" and
        // Quantity1 "2" at index 0 give "Sabah 1 Akşam 2 Tablet — Günlük, Aç veya Tok Karnına".
        string period = row.PeriodIndex > 0 && row.PeriodIndex < IlacEkleModalTokens.PeriodOptions.Length
            ? IlacEkleModalTokens.PeriodOptions[row.PeriodIndex]
            : "Günlük";

        return $"{string.Join(" ", parts)} Tablet — {period}, Aç veya Tok Karnına";
    }

    /// <summary>
    /// The checks are case-insensitive substring tests in a fixed order, and the first match wins,
    /// so a name holding two keywords gets the earlier text.
    /// </summary>
    private static string BuildDescription(string drugName)
    {
        if (drugName.Contains("Parol", StringComparison.OrdinalIgnoreCase))
        {
            return "Grip ve Soğuk algınlığının tedavisinde kullanılır. Belirtilen kadar hapı bol su ile içiniz. Tableti çiğnemeyiniz, kırmayınız veya ezmeyiniz.";
        }

        if (drugName.Contains("Augmentin", StringComparison.OrdinalIgnoreCase))
        {
            return "Bakteriyel enfeksiyonların tedavisinde kullanılır. Yemekle birlikte alınması önerilir.";
        }

        if (drugName.Contains("Arveles", StringComparison.OrdinalIgnoreCase))
        {
            return "Ağrı kesici ve anti-inflamatuar etkilidir. Tok karnına alınması tercih edilir.";
        }

        return "İlacı eczacınızın önerdiği şekilde kullanınız. Bol su ile yutunuz, çiğnemeyiniz.";
    }

    /// <summary>
    /// "Parol" and "suspansiyon" share one text; the order of checks decides which text a name
    /// matching several keywords gets.
    /// </summary>
    private static string BuildUvhDescription(string drugName)
    {
        if (drugName.Contains("Parol", StringComparison.OrdinalIgnoreCase) ||
            drugName.Contains("suspansiyon", StringComparison.OrdinalIgnoreCase))
        {
            return "Kullanmadan önce iyice çalkalayınız. 25°C'nin altındaki oda sıcaklığında, ışıktan ve nemden koruyarak saklayınız.";
        }

        if (drugName.Contains("Augmentin", StringComparison.OrdinalIgnoreCase))
        {
            return "Tableti bütün olarak yutunuz. Yemeklerle birlikte alınız. Doktorunuzun belirttiği süre boyunca kullanmaya devam ediniz.";
        }

        return "İlacı eczacınızın veya hekiminizin tarif ettiği şekilde uygulayınız. Saklama koşullarına dikkat ediniz.";
    }

    /// <summary>
    /// Only a positive whole number is taken; null, "0", "-1" or "abc" give 3 copies.
    /// </summary>
    private static int ParseCopyCount(string? quantity) =>
        int.TryParse(quantity, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) && value > 0
            ? value
            : 3;

    /// <summary>
    /// value is reset first, so it is 0 whenever false is returned.
    /// </summary>
    private static bool TryParsePrice(string? price, out decimal value)
    {
        value = 0;
        if (string.IsNullOrWhiteSpace(price))
            return false;

        // The lira sign and plain spaces are removed, so "₺ 1.234,50" becomes "1.234,50".
        string normalized = price.Trim().Replace("₺", string.Empty, StringComparison.Ordinal).Replace(" ", string.Empty, StringComparison.Ordinal);
        // A trailing dot with one or two digits and no comma, as in "12.5" or "12.50", is read as
        // a decimal mark.
        int dot = normalized.LastIndexOf('.');
        if (normalized.IndexOf(',') < 0 && dot >= 0 && normalized.Length - dot is 2 or 3
            && decimal.TryParse(normalized, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            return true;

        // tr-TR is then tried, reading that text as 1234.50.
        if (decimal.TryParse(normalized, NumberStyles.Number, CultureInfo.GetCultureInfo("tr-TR"), out value))
            return true;

        // The invariant culture is otherwise tried only for strings that tr-TR rejects.
        return decimal.TryParse(normalized, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
    }
}
