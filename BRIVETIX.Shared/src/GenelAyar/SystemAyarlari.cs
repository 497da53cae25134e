/*
 * Setting codes and texts of the common sitemap group. Each is a string constant whose value is
 * its own identifier, so renaming a constant also changes the value that callers read.
 */
namespace BRIVETIX.Shared.GenelAyar;

/// <summary>
/// Common (sitemap) setting codes and texts read by GenelAyarUiCatalog. Their real values are not part of this repository; each holds its own name.
/// </summary>
public static class SystemAyarlari
{
    public const string GrupCommonSitemap = nameof(GrupCommonSitemap);
    /// <summary>
    /// Constants come in sets that share a prefix. Each set has a Kodu and a GorunenAd, and some
    /// add Secenekler or Aciklama: the sitemap list has Secenekler, while the sitemap data has
    /// Aciklama instead.
    /// </summary>
    public const string CommonSitemapListKodu = nameof(CommonSitemapListKodu);
    public const string CommonSitemapListGorunenAd = nameof(CommonSitemapListGorunenAd);
    public const string CommonSitemapListSecenekler = nameof(CommonSitemapListSecenekler);
    public const string CommonSitemapDataKodu = nameof(CommonSitemapDataKodu);
    public const string CommonSitemapDataGorunenAd = nameof(CommonSitemapDataGorunenAd);
    public const string CommonSitemapDataAciklama = nameof(CommonSitemapDataAciklama);
    public const string CommonExceldataTableKodu = nameof(CommonExceldataTableKodu);
    public const string CommonExceldataTableGorunenAd = nameof(CommonExceldataTableGorunenAd);
    public const string CommonExceldataTableSecenekler = nameof(CommonExceldataTableSecenekler);
    /// <summary>
    /// The start and end pairs, plain and price, carry only a Kodu and a GorunenAd each.
    /// </summary>
    public const string CommonContStartKodu = nameof(CommonContStartKodu);
    public const string CommonContStartGorunenAd = nameof(CommonContStartGorunenAd);
    public const string CommonContEndKodu = nameof(CommonContEndKodu);
    public const string CommonContEndGorunenAd = nameof(CommonContEndGorunenAd);
    public const string CommonPriceContStartKodu = nameof(CommonPriceContStartKodu);
    public const string CommonPriceContStartGorunenAd = nameof(CommonPriceContStartGorunenAd);
    public const string CommonPriceContEndKodu = nameof(CommonPriceContEndKodu);
    public const string CommonPriceContEndGorunenAd = nameof(CommonPriceContEndGorunenAd);
    public const string CommonMatrisUrunKodu = nameof(CommonMatrisUrunKodu);
    public const string CommonMatrisUrunGorunenAd = nameof(CommonMatrisUrunGorunenAd);
}
