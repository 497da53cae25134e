/*
 * Describes installer releases. A list response pairs the latest release, which may be null, with
 * a history of earlier ones. Each item holds version, channel, platform, architecture, notes,
 * download path and file details.
 */
using BRIVETIX.Shared.Constants;

namespace BRIVETIX.Shared.Models.Responses
{
    public sealed class KurulumSurumListResponse
    {
        public KurulumSurumItemResponse? SonSurum { get; set; }
        public IReadOnlyList<KurulumSurumItemResponse> Gecmis { get; set; } = Array.Empty<KurulumSurumItemResponse>();
    }

    public sealed class KurulumSurumItemResponse
    {
        public int No { get; set; }
        public string Surum { get; set; } = string.Empty;
        /// <summary>
        /// Channel, platform and architecture default to AppConstants values, so an item built
        /// without them reports those defaults instead of empty strings.
        /// </summary>
        public string Kanal { get; set; } = AppConstants.GuncellemeKanalStable;
        public string Platform { get; set; } = AppConstants.GuncellemePlatformWin;
        public string Arch { get; set; } = AppConstants.GuncellemeArch64;
        public string? Aciklama { get; set; }
        public string? DegisiklikGunlugu { get; set; }
        public string IndirmeYolu { get; set; } = string.Empty;
        /// <summary>Sadece indirme yolunun dosya adı.</summary>
        public string? DosyaAdi { get; set; }
        /// <summary>Dosyanın byte cinsinden boyutu.</summary>
        public long? DosyaBoyutu { get; set; }
        /// <summary>Sürümün yüklendiği zaman.</summary>
        public DateTime? YuklenmeTarihi { get; set; }
        public DateTime? Tarih { get; set; }
    }
}
