namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac saklama kosullari detay yanıtı
    /// Ilac saklama kosullari için tam veri modeli
    /// </summary>
    public class IlacSaklamaKosullariDetailResponse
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
    /// Ilac saklama kosullari liste öğesi yanıtı
    /// Ilac saklama kosullari için liste gösterimi
    /// </summary>
    public class IlacSaklamaKosullariListItemResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Sira { get; set; }
    }
}
