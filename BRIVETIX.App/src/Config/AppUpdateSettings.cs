/*
 * Mutable update-check options. The defaults here apply only to objects built without a profile,
 * such as AppConfig's initial and test-reset instances; both profiles override the interval to 5
 * minutes.
 */
namespace BRIVETIX.App.Config;

/// <summary>
/// Pasif günceleme denetimi. <see cref="Etkin"/> false iken işlem yapılmaz.
/// </summary>
public sealed class AppUpdateSettings
{
    /// <summary>Güncelleme kontrol aralığı (dakika). Şablon: 240.</summary>
    public int KontrolAraligiDakika { get; set; } = 240;

    /// <summary>İlk kontrol öncesi gecikme (saniye). Şablon: 60.</summary>
    public int IlkKontrolGecikmeSaniye { get; set; } = 60;

    /// <summary>Arka plan pasif denetimi. Şablon: true.</summary>
    public bool Etkin { get; set; } = true;

    public string Kanal { get; set; } = "Prod";
    public string Platform { get; set; } = "Windows";

    /// <summary>Kontrol/indirme URL'leri için mimari. Şablon: x64.</summary>
    public string Arch { get; set; } = "x64";
}
