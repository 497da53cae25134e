namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac besin  etkilesimi detay yanıtı
    /// Ilac besin  etkilesimi için tam veri modeli
    /// </summary>
    public class IlacBesinEtkilesimiDetailResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
    }

    /// <summary>
    /// Ilac besin  etkilesimi liste öğesi yanıtı
    /// Ilac besin  etkilesimi için liste gösterimi
    /// </summary>
    public class IlacBesinEtkilesimiListItemResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Sira { get; set; }
    }
}
