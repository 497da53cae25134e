namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac ilac etkilesimi detay yanıtı
    /// Ilac ilac etkilesimi için tam veri modeli
    /// </summary>
    public class IlacIlacEtkilesimiDetailResponse
    {
        public short No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
    }

    /// <summary>
    /// Ilac ilac etkilesimi liste öğesi yanıtı
    /// Ilac ilac etkilesimi için liste gösterimi
    /// </summary>
    public class IlacIlacEtkilesimiListItemResponse
    {
        public short No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Sira { get; set; }
    }
}
