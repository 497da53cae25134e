namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac uyari onlem detay yanıtı
    /// Ilac uyari onlem için tam veri modeli
    /// </summary>
    public class IlacUyariOnlemDetailResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    /// <summary>
    /// Ilac uyari onlem liste öğesi yanıtı
    /// Ilac uyari onlem için liste gösterimi
    /// </summary>
    public class IlacUyariOnlemListItemResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Sira { get; set; }
    }
}
