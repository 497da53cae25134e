namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Hazirlama detay yanıtı
    /// Hazirlama için tam veri modeli
    /// </summary>
    public class HazirlamaDetailResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    /// <summary>
    /// Hazirlama liste öğesi yanıtı
    /// Hazirlama için liste gösterimi
    /// </summary>
    public class HazirlamaListItemResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
    }
}
