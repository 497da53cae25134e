/*
 * Outcome of UygulamaAyarService.SaveAllAsync: full success, partial success (one of the firm and
 * workstation saves went through) or failure, with the error of each scope that failed.
 */
namespace BRIVETIX.App.Services;

public sealed class UygulamaAyarKaydetSonucu
{
    public UygulamaAyarKaydetSonucu(bool firmaBasarili, string? firmaHata, bool istemciBasarili, string? istemciHata)
    {
        FirmaBasarili = firmaBasarili;
        FirmaHata = firmaHata;
        IstemciBasarili = istemciBasarili;
        IstemciHata = istemciHata;
    }

    public bool FirmaBasarili { get; }
    public string? FirmaHata { get; }
    public bool IstemciBasarili { get; }
    public string? IstemciHata { get; }

    public bool Basarili => FirmaBasarili && IstemciBasarili;

    public bool KismiBasarili => FirmaBasarili != IstemciBasarili;

    public string? KismiBasariliMesaj => !KismiBasarili
        ? null
        : FirmaBasarili
            ? "Firma ayarlari kaydedildi, istemci ayarlari kaydedilemedi: " + IstemciHata
            : "Istemci ayarlari kaydedildi, firma ayarlari kaydedilemedi: " + FirmaHata;

    public AppErrorDetail ToErrorDetail() => AppErrorDetail.Create(
        "FrmAyar.Save",
        Basarili ? "Ayarlar kaydedildi." : KismiBasariliMesaj ?? "Ayarlar kaydedilemedi.",
        "Firma: " + (FirmaBasarili ? "kaydedildi" : FirmaHata) + " | Istemci: " + (IstemciBasarili ? "kaydedildi" : IstemciHata));
}
