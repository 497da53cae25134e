namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac yan etki detay yanıtı
    /// Ilac yan etki için tam veri modeli
    /// </summary>
    public class IlacYanEtkiDetailResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short Durum { get; set; }
        public int? Sira { get; set; }
    }

    /// <summary>
    /// Ilac yan etki liste öğesi yanıtı
    /// Ilac yan etki için liste gösterimi
    /// </summary>
    public class IlacYanEtkiListItemResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Sira { get; set; }
    }
}
