namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac firma tavsiye detay yanıtı
    /// Ilac firma tavsiye için tam veri modeli
    /// </summary>
    public class IlacFirmaTavsiyeDetailResponse
    {
        public int No { get; set; }
        public string? Barkod { get; set; }
        public short? Tur { get; set; }
        public string? Bilgi { get; set; }
        public int? FirmaNo { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Ilac firma tavsiye liste öğesi yanıtı
    /// Ilac firma tavsiye için liste gösterimi
    /// </summary>
    public class IlacFirmaTavsiyeListItemResponse
    {
        public int No { get; set; }
        public string? Barkod { get; set; }
        public short? Tur { get; set; }
        public string? Bilgi { get; set; }
        public string? Firma { get; set; }
        public DateTime? Tarih { get; set; }
    }
}
