namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Istemci detay yanıtı
    /// Istemci için tam veri modeli
    /// </summary>
    public class IstemciDetailResponse
    {
        public int No { get; set; }
        public int? FirmaSubeNo { get; set; }
        public int? FirmaNo { get; set; }
        public string? Anahtar { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Istemci liste öğesi yanıtı
    /// Istemci için liste gösterimi
    /// </summary>
    public class IstemciListItemResponse
    {
        public int No { get; set; }
        public int? FirmaSubeNo { get; set; }
        public int? FirmaNo { get; set; }
        public string? FirmaSube { get; set; }
        public string? Ad { get; set; }
        public string? MakineAdi { get; set; }
        public string? KullaniciAdi { get; set; }
        public DateTime? Tarih { get; set; }
    }
}
