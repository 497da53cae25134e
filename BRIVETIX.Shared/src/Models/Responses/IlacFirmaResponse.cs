namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac firma detay yanıtı
    /// Ilac firma için tam veri modeli
    /// </summary>
    public class IlacFirmaDetailResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Ilac firma liste öğesi yanıtı
    /// Ilac firma için liste gösterimi
    /// </summary>
    public class IlacFirmaListItemResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
    }
}
