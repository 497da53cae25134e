namespace BRIVETIX.Sniffer;

/// <summary>
/// Bir sniffer tanısının raporda nasıl gösterileceğini belirler.
/// </summary>
public enum SnifferTaniSeviye
{
    /// <summary>
    /// Beklenen durum sağlandı, tanı yalnızca bilgi amaçlı eklendi.
    /// </summary>
    Basarili,

    /// <summary>
    /// Sistem çalışabilir durumda ama özenilmesi gereken bir ayar veya durum var.
    /// </summary>
    Uyari,

    /// <summary>
    /// Sistem mevcut haliyle çalışmıyor veya düzeltilmesi gereken bir hata bulundu.
    /// </summary>
    Hata,

    /// <summary>
    /// Bilgi amaçlı; yüksek önemde değil.
    /// </summary>
    Bilgi
}
