namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Lisans havale bildirim yanıtı.
    /// </summary>
    public class LisansHavaleBildirResponse
    {
        public string Durum { get; set; } = string.Empty;
        public int SiparisNo { get; set; }
        public string? Aciklama { get; set; }
    }
}
