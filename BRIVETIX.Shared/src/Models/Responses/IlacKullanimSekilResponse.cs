namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac kullanim sekil detay yanıtı
    /// Ilac kullanim sekil için tam veri modeli
    /// </summary>
    public class IlacKullanimSekilDetailResponse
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
    /// Ilac kullanim sekil liste öğesi yanıtı
    /// Ilac kullanim sekil için liste gösterimi
    /// </summary>
    public class IlacKullanimSekilListItemResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Sira { get; set; }
    }
}
