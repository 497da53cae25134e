/*
 * Defines two shapes for a drug record. The detail model is a full record whose related data are
 * held as nullable numeric keys. The list row is slimmer and carries display strings, such as
 * company and pharmaceutical form names, in place of those keys.
 */
namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac detay yanıtı
    /// Ilac için tam veri modeli
    /// </summary>
    public class IlacDetailResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public string? QrCode { get; set; }
        public string? Barkod { get; set; }
        /// <summary>
        /// Each property ending in No holds the numeric key of a related record, and null leaves
        /// that link unset.
        /// </summary>
        public int? AtcNo { get; set; }
        public int? IlacFirmaNo { get; set; }
        public int? ReceteTurNo { get; set; }
        public short? SgkOdeme { get; set; }
        public int? UrunTurNo { get; set; }
        public int? FarmasotikSekilNo { get; set; }
        public int? DozajTurNo { get; set; }
        public int? HazirlamaNo { get; set; }
        public int? YenidoganKullanimNo { get; set; }
        public int? CocuklardaKullanimNo { get; set; }
        public int? YetiskinlerdeKullanimNo { get; set; }
        public int? YaslilardaKullanimNo { get; set; }
        public int? GebelikKullanimTurNo { get; set; }
        public int? EmzirenKullanimTurNo { get; set; }
        /// <summary>
        /// The meal and time-of-day fields are nullable shorts, not bools, so each can also be null
        /// when no value was given.
        /// </summary>
        public short? AcTok { get; set; }
        public short? Tok { get; set; }
        public short? Ac { get; set; }
        public short? Sabah { get; set; }
        public short? Oglen { get; set; }
        public short? Aksam { get; set; }
        public short? Gece { get; set; }
        public int? UygulamaYolu { get; set; }
        public int? MakinaAracNo { get; set; }
        public int? DozAsimNo { get; set; }
        public int? DozUnutumNo { get; set; }
        public int? RafOmruNo { get; set; }
        public string? Bilgi { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Ilac liste öğesi yanıtı
    /// Ilac için liste gösterimi
    /// </summary>
    public class IlacListItemResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public string? Barkod { get; set; }
        /// <summary>
        /// Unlike the detail model, the list row holds the company and form as text, so a list view
        /// can show names without resolving IlacFirmaNo or FarmasotikSekilNo.
        /// </summary>
        public string? IlacFirma { get; set; }
        public string? FarmasotikSekil { get; set; }
        public DateTime? Tarih { get; set; }
    }
}
