namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Gebelik kullanim tur detay yanıtı
    /// Gebelik kullanim tur için tam veri modeli
    /// </summary>
    public class GebelikKullanimTurDetailResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Gebelik kullanim tur liste öğesi yanıtı
    /// Gebelik kullanim tur için liste gösterimi
    /// </summary>
    public class GebelikKullanimTurListItemResponse
    {
        public int No { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
    }
}
