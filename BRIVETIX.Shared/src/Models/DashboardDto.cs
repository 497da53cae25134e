/*
 * Defines the fixed string keys the app shares for banner advantage icons, banner event types,
 * store subscription, invoice, order and category values, and gallery media types, plus the story
 * card sent to the client dashboard. IsValid helpers trim input and compare ignoring case.
 * Normalize helpers map input back to the canonical constant. The ToTurkish mappers match the
 * exact English key and otherwise return the raw value, or "—" when it is null or blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVETIX.Shared.Models
{
    /// <summary>Banner avantaj ikonu anahtarları (sadece izinli set).</summary>
    public static class FirsatAvantajIkonKeys
    {
        /// <summary>
        /// IsValid and Normalize only accept keys listed in All, so a new icon constant must be
        /// added to All as well as to Labels.
        /// </summary>
        public const string Percent = "percent";
        public const string Gear = "gear";
        public const string Bolt = "bolt";
        public const string Shield = "shield";
        public const string Support = "support";

        public static readonly IReadOnlyList<string> All = new[] { Percent, Gear, Bolt, Shield, Support };

        /// <summary>
        /// Lookup ignores case, so Labels["PERCENT"] returns "Yuzde".
        /// </summary>
        public static readonly IReadOnlyDictionary<string, string> Labels =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                [Percent] = "Yuzde",
                [Gear] = "Disli",
                [Bolt] = "Simsek",
                [Shield] = "Kalkan",
                [Support] = "Destek"
            };

        /// <summary>
        /// Input is trimmed before the check, so " Bolt " is valid.
        /// </summary>
        public static bool IsValid(string? key) =>
            !string.IsNullOrWhiteSpace(key) && All.Contains(key.Trim(), StringComparer.OrdinalIgnoreCase);

        public static string? Normalize(string? key)
        {
            // Null, empty or whitespace input gives null instead of a key.
            if (string.IsNullOrWhiteSpace(key)) return null;
            var t = key.Trim().ToLowerInvariant();
            // Returns the canonical lowercase constant, e.g. " Shield " becomes "shield". An
            // unknown key falls through FirstOrDefault to null.
            return All.FirstOrDefault(x => string.Equals(x, t, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>Fırsat banner olay tipleri.</summary>
    public static class FirsatOlayTipi
    {
        public const string Goruntuleme = "Goruntuleme";
        public const string BasvuruTik = "BasvuruTik";
        public static readonly IReadOnlyList<string> All = new[] { Goruntuleme, BasvuruTik };

        /// <summary>
        /// Same rule as the icon keys: trimmed, case-insensitive membership in All.
        /// </summary>
        public static bool IsValid(string? tip) =>
            !string.IsNullOrWhiteSpace(tip) && All.Contains(tip.Trim(), StringComparer.OrdinalIgnoreCase);

        public static string? Normalize(string? tip)
        {
            if (string.IsNullOrWhiteSpace(tip)) return null;
            var t = tip.Trim();
            // Restores the canonical casing, e.g. "basvurutik" becomes "BasvuruTik". Anything else
            // gives null.
            return All.FirstOrDefault(x => string.Equals(x, t, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>Mağaza abonelik durum anahtarları.</summary>
    public static class MagazaAbonelikDurum
    {
        public const string Active = "Active";
        public const string Paused = "Paused";
        public const string Cancelled = "Cancelled";
        /// <summary>
        /// The switch compares exactly, so "active" is not matched and comes back unchanged rather
        /// than as "Aktif".
        /// </summary>
        public static string ToTurkish(string? durum) => durum switch
        {
            Active => "Aktif",
            Paused => "Duraklatıldı",
            Cancelled => "İptal",
            _ => string.IsNullOrWhiteSpace(durum) ? "—" : durum
        };
    }

    public static class MagazaFaturaOdemeDurum
    {
        public const string Paid = "Paid";
        public const string Pending = "Pending";
        public const string Failed = "Failed";
        public static string ToTurkish(string? durum) => durum switch
        {
            Paid => "Ödendi",
            Pending => "Bekliyor",
            Failed => "Başarısız",
            _ => string.IsNullOrWhiteSpace(durum) ? "—" : durum
        };
    }

    public static class MagazaFaturaTip
    {
        /// <summary>
        /// These invoice types have no constants here, only the literal keys in this switch.
        /// </summary>
        public static string ToTurkish(string? tip) => tip switch
        {
            "Digital" => "Dijital",
            "Package" => "Paket",
            "Physical" => "Fiziksel",
            _ => string.IsNullOrWhiteSpace(tip) ? "—" : tip
        };
    }

    /// <summary>Mağaza kategori anahtarları.</summary>
    public static class MagazaKategoriKeys
    {
        public const string Lisans = "lisans";
        public const string Etiketler = "etiketler";
        public const string Yazicilar = "yazicilar";
        public const string Donanim = "donanim";
        public const string Paketler = "paketler";
        public const string Kampanyalar = "kampanyalar";

        /// <summary>
        /// Unlike the icon keys there is no All list or IsValid here. Labels is the only lookup,
        /// and it ignores case.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, string> Labels =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                [Lisans] = "Lisans",
                [Etiketler] = "Etiketler",
                [Yazicilar] = "Yazıcılar",
                [Donanim] = "Donanım",
                [Paketler] = "Paketler & Avantajlar",
                [Kampanyalar] = "Kampanyalar"
            };
    }

    /// <summary>Müşteri mağaza siparişi durumu.</summary>
    public static class MagazaSiparisDurum
    {
        public const string Preparing = "Preparing";
        public const string Shipping = "Shipping";
        public const string Completed = "Completed";
        public const string Cancelled = "Cancelled";

        /// <summary>
        /// Case-sensitive like the other mappers. Unknown statuses are shown as they are.
        /// </summary>
        public static string ToTurkish(string? durum) => durum switch
        {
            Preparing => "Hazırlanıyor",
            Shipping => "Kargoda",
            Completed => "Tamamlandı",
            Cancelled => "İptal",
            _ => string.IsNullOrWhiteSpace(durum) ? "—" : durum
        };
    }

    /// <summary>Galeri öğesi tipi.</summary>
    public static class MagazaUrunMedyaTip
    {
        public const string Image = "image";
        public const string Video = "video";
        /// <summary>
        /// No trimming is done, so " image" is not valid even though "IMAGE" is.
        /// </summary>
        public static bool IsValid(string? tip) =>
            string.Equals(tip, Image, StringComparison.OrdinalIgnoreCase) ||
            string.Equals(tip, Video, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Anything other than "video" in any casing becomes "image", including null and unknown
        /// values such as "gif". Call IsValid first when bad input has to be rejected.
        /// </summary>
        public static string Normalize(string? tip) =>
            string.Equals(tip, Video, StringComparison.OrdinalIgnoreCase) ? Video : Image;
    }
}

namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>Müşteri paneli Story kartı.</summary>
    public class ClientDashboardStoryItem
    {
        /// <summary>
        /// Every member is nullable, so consumers must handle absent values.
        /// </summary>
        public string? Baslik { get; set; }
        public string? StoryKapakUrl { get; set; }
        public string? StoryGorselUrl { get; set; }
        public string? StoryLinkUrl { get; set; }
        public double? StorySureSn { get; set; }
    }
}
