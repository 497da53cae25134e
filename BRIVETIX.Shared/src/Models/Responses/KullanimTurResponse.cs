namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Kullanim tur detay yanıtı
    /// Kullanim tur için tam veri modeli
    /// </summary>
    public class KullanimTurDetailResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public string? TurKodu { get; set; }
        public string? Tur { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Kullanim tur liste öğesi yanıtı
    /// Kullanim tur için liste gösterimi
    /// </summary>
    public class KullanimTurListItemResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public string? TurKodu { get; set; }
        public string? Tur { get; set; }
        public DateTime? Tarih { get; set; }
    }
}
