namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Ilac kesinlikle kullanılmama detay yanıtı
    /// Ilac kesinlikle kullanılmama için tam veri modeli
    /// </summary>
    public class IlacKesinlikleKullanilmamaDetailResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
    }

    /// <summary>
    /// Ilac kesinlikle kullanılmama liste öğesi yanıtı
    /// Ilac kesinlikle kullanılmama için liste gösterimi
    /// </summary>
    public class IlacKesinlikleKullanilmamaListItemResponse
    {
        public int No { get; set; }
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public int? Sira { get; set; }
    }
}
