namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Güncelleme firma atama liste yanıtı
    /// Güncelleme firma atama için tam veri modeli
    /// </summary>
    public class GuncellemeFirmaAtamaListeResponse
    {
        public int RecordsTotal { get; set; }
        public int RecordsFiltered { get; set; }
        public int AtananSayisi { get; set; }
        public IReadOnlyList<GuncellemeFirmaAtamaListeItemResponse> Data { get; set; } = Array.Empty<GuncellemeFirmaAtamaListeItemResponse>();
    }

    /// <summary>
    /// Güncelleme firma atama liste öğesi yanıtı
    /// Güncelleme firma atama için liste gösterimi
    /// </summary>
    public class GuncellemeFirmaAtamaListeItemResponse
    {
        public int FirmaNo { get; set; }
        public string FirmaAd { get; set; } = string.Empty;
        public bool Atandi { get; set; }
        public bool Zorunlu { get; set; }
        public DateTime? BaslangicTarih { get; set; }
        public DateTime? BitisTarih { get; set; }
    }
}
