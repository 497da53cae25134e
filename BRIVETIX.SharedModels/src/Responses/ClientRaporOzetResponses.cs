/*
 * Carries a firm's dashboard report summary. The pull reply holds the summary as a JSON string,
 * along with its update time and the covered range. RaporFirmaOzetDocument models the summary's
 * fields as scalar totals, named series, weekday-by-hour heatmap cells and seasonal
 * month-over-month rows.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BRIVETIX.Shared.Models.Responses
{
    public class ClientRaporOzetPullResponse
    {
        public int FirmaNo { get; set; }
        /// <summary>
        /// Defaults to an empty JSON object, so an unset payload is still valid JSON rather than
        /// null.
        /// </summary>
        public string JsonPayload { get; set; } = "{}";
        public DateTime UpdatedAtUtc { get; set; }
        /// <summary>
        /// These are plain DateTime values, so their Kind depends on how they were produced; this
        /// type itself does not enforce UTC.
        /// </summary>
        public DateTime RangeStartUtc { get; set; }
        public DateTime RangeEndUtc { get; set; }
    }

    public class RaporFirmaOzetDocument
    {
        /// <summary>
        /// Scalar totals are value types, so fields missing from the JSON read as zero.
        /// </summary>
        public int ToplamEtiket { get; set; }
        public int HataliIslem { get; set; }
        public int BugunEtiket { get; set; }
        public int DunEtiket { get; set; }
        public int OncekiDonemEtiket { get; set; }
        public int AktifKullanici { get; set; }
        public string? EnYogunSaatAralik { get; set; }
        public string? EnYogunGunAd { get; set; }
        public int EnYogunGunAdet { get; set; }
        public double BasariOrani { get; set; }
        public double OrtalamaSureSn { get; set; }
        public double EnHizliSureSn { get; set; }
        public double EnYavasSureSn { get; set; }
        public int SistemKullanimDakika { get; set; }
        public int ToplamIlac { get; set; }
        public string? EnCokBasilanIlacAd { get; set; }
        public double OrtalamaKullanim { get; set; }
        public int OzelTarifToplam { get; set; }
        public int OzelTarifAktif { get; set; }
        public int OzelTarifYeni { get; set; }
        public int OzelTarifKullanilmayan { get; set; }
        public string? TopTarifMetin { get; set; }
        public double OncekiAyToplam { get; set; }
        public double BuAyToplam { get; set; }

        /// <summary>
        /// Every list starts empty, so it can be iterated when the JSON omits the field. An
        /// explicit JSON null would still set it to null.
        /// </summary>
        public List<RaporNamedCountDto> GunlukEtiket { get; set; } = new();
        public List<RaporNamedCountDto> SaatlikEtiket { get; set; } = new();
        public List<RaporNamedCountDto> KullaniciBazli { get; set; } = new();
        public List<RaporNamedCountDto> TopIlaclar { get; set; } = new();
        public List<RaporNamedCountDto> EtiketTuruDagilim { get; set; } = new();
        public List<RaporNamedCountDto> YaziciBazli { get; set; } = new();
        public List<RaporNamedCountDto> TopTarifler { get; set; } = new();
        public List<RaporNamedCountDto> YeniTarifGunluk { get; set; } = new();
        public List<RaporNamedCountDto> HaftalikHacim { get; set; } = new();
        public List<RaporNamedDoubleDto> BuHaftaSure { get; set; } = new();
        public List<RaporNamedDoubleDto> GecenHaftaSure { get; set; } = new();
        public List<RaporNamedCountDto> SureDilim { get; set; } = new();
        public List<RaporNamedDoubleDto> KullaniciSure { get; set; } = new();
        public List<RaporNamedDoubleDto> EtiketTuruSure { get; set; } = new();
        public List<RaporNamedCountDto> GunIciDilim { get; set; } = new();
        /// <summary>
        /// Heatmap cells are flat records keyed by Weekday and HourBucket rather than a nested
        /// grid.
        /// </summary>
        public List<RaporHeatCellDto> Heatmap { get; set; } = new();
        public List<RaporSeasonDto> SezonKategorileri { get; set; } = new();
        public List<RaporNamedCountDto> TarifDurumDagilim { get; set; } = new();
    }

    public class RaporHeatCellDto
    {
        /// <summary>
        /// Weekday and HourBucket locate the cell, while Level and Value carry its integer grade
        /// and raw number.
        /// </summary>
        public int Weekday { get; set; }
        public int HourBucket { get; set; }
        public int Level { get; set; }
        public double Value { get; set; }
    }

    public class RaporSeasonDto
    {
        /// <summary>
        /// One seasonal category comparing last month with this month. ChangePercent is stored as
        /// given, and nothing here recomputes it from the two amounts.
        /// </summary>
        public string Code { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public double LastMonth { get; set; }
        public double ThisMonth { get; set; }
        public double ChangePercent { get; set; }
        public string Note { get; set; } = string.Empty;
    }
}
