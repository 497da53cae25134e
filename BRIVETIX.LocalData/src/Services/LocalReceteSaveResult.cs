using BRIVETIX.LocalData.Entities;

namespace BRIVETIX.LocalData.Services;

public sealed class LocalReceteSaveResult
{
    public required LocalRecete Recete { get; init; }

    /// <summary>
    /// True: bu defa ilk kez kaydedildi. False: aynı idempotency key ile daha önce kaydedilmişti,
    /// mevcut reçete döndürüldü.
    /// </summary>
    public bool YeniKayit { get; init; }

    /// <summary>
    /// Operatöre / FE'ye gösterilebilecek kısa mesaj.
    /// </summary>
    public string Mesaj { get; init; } = string.Empty;
}
