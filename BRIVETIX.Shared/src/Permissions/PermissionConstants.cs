/*
 * Defines every permission code as a dotted string constant and gathers them, followed by
 * GenelAyarPermissionCodes.All, into the ordered list All. The list is built on first access and
 * is what PermissionCatalog walks. The order in BuildAll therefore decides whether a code reaches
 * the catalog and where it sits among codes of the same rank. GetCategory reads the part of a code
 * before its first dot, and ListContainsPermission checks membership in a set of codes ignoring
 * case.
 */
namespace BRIVETIX.Shared.Permissions;

/// <summary>
/// Tüm ürünlerde ortak kullanılan izin sabitleri.
/// Panel yetkilendirme UI'sı ve backend endpoint doğrulaması bu sabitlere referans olmalı.
///
/// Yeni grup eklendiğinde BuildAll() içindeki liste de güncellenmeli!
/// </summary>
public static class PermissionConstants
{
    // ════════════════════════════════════════════════════════════════════════
    // Tüm yetkilendirme listesi
    // ════════════════════════════════════════════════════════════════════════
    public static IReadOnlyList<string> All => AllLazy.Value;

    /// <summary>
    /// A Lazy&lt;T&gt; built from a delegate uses its default thread-safe mode, so BuildAll runs
    /// once even under concurrent first access, and every read of All returns the same array.
    /// </summary>
    private static readonly Lazy<IReadOnlyList<string>> AllLazy =
        new(BuildAll);

    /// <summary>
    /// The literal codes come first, and GenelAyarPermissionCodes.All is spread after them without
    /// removing duplicates. A code present in both would appear twice in All and twice in the
    /// catalog. A constant declared below but left out of this list appears in neither All nor the
    /// catalog.
    /// </summary>
    private static string[] BuildAll() => [..new[]
    {
        // ── Anasayfa ────────────────────────────────────────────────────────
        Anasayfa_View,

        // ── Roller ──────────────────────────────────────────────────────────
        Roles_View, Roles_Manage,

        // ── Kullanıcılar ────────────────────────────────────────────────────
        Users_View, Users_Create, Users_Edit, Users_Delete,

        // ── Genel Ayar ──────────────────────────────────────────────────────
        GenelAyar_View, GenelAyar_Edit,

        // ── Redis ───────────────────────────────────────────────────────────
        RedisYonetim_Goruntule,
        RedisYonetim_BaglantiTest,
        RedisYonetim_KeyListele,
        RedisYonetim_KeySil,
        RedisYonetim_PatternSil,
        RedisYonetim_TumunuTemizle,
        RedisYonetim_CacheYonet,

        // ── Dosya Yönetim ───────────────────────────────────────────────────
        DosyaYonetim_View,
        DosyaYonetim_Upload,
        DosyaYonetim_Duzenle,
        DosyaYonetim_Delete,

        // ── Veri aktarımı (EEYS) ────────────────────────────────────────────
        LegacySync_View,
        LegacySync_Execute,
        LegacySync_ClearTarget,

        // ── Windows sürüm yönetimi ──────────────────────────────────────────
        UygulamaGuncelleme_View,
        UygulamaGuncelleme_Ara,
        UygulamaGuncelleme_Create,
        UygulamaGuncelleme_Edit,
        UygulamaGuncelleme_Delete,
        UygulamaGuncelleme_Upload,
        UygulamaGuncelleme_FirmaAta,

        // ── Firma ───────────────────────────────────────────────────────────
        Firma_View, Firma_Ara, Firma_Create, Firma_Edit, Firma_Delete,

        // ── Firma Manuel Elden Satış ────────────────────────────────────────
        FirmaManuelEldenSatis_View, FirmaManuelEldenSatis_Ara,
        FirmaManuelEldenSatis_Gonder,
        FirmaManuelEldenSatis_Sil,
        FirmaManuelEldenSatis_Sifirla,

        // ── Firma Şube ──────────────────────────────────────────────────────
        FirmaSube_View, FirmaSube_Ara, FirmaSube_Create, FirmaSube_Edit, FirmaSube_Delete,

        // ── Şube Bilgisayarı ────────────────────────────────────────────────
        Istemci_View, Istemci_Ara, Istemci_Create, Istemci_Edit, Istemci_Delete,

        // ── Firma Lisans ────────────────────────────────────────────────────
        FirmaLisans_View, FirmaLisans_Ara, FirmaLisans_Create, FirmaLisans_Edit, FirmaLisans_Delete,

        // ── Lisans yenileme paketleri (ayar) ─────────────────────────────────
        LisansYenilemePaket_View,
        LisansYenilemePaket_Ara,
        LisansYenilemePaket_Create,
        LisansYenilemePaket_Edit,
        LisansYenilemePaket_Delete,

        // ── Lisans satın alma siparişleri (müşteri portal onayı) ──────────────
        LisansSiparis_View,
        LisansSiparis_Ara,
        LisansSiparis_Onayla,
        LisansSiparis_Reddet,
        LisansSiparis_BelgeYukle,

        // ── Bayi ────────────────────────────────────────────────────────────
        Bayi_View, Bayi_Ara, Bayi_Create, Bayi_Edit, Bayi_Delete,

        // ── İlaç ────────────────────────────────────────────────────────────
        Ilac_View, Ilac_Ara, Ilac_Create, Ilac_Edit, Ilac_Delete,

        // ── Reçete ──────────────────────────────────────────────────────────
        Recete_View, Recete_Ara,

        // ── Emanet ──────────────────────────────────────────────────────────
        Emanet_View, Emanet_Ara,

        // ── İlaç Firma Tavsiye ──────────────────────────────────────────────
        IlacFirmaTavsiye_View, IlacFirmaTavsiye_Ara,
        IlacFirmaTavsiye_Create, IlacFirmaTavsiye_Edit, IlacFirmaTavsiye_Delete,

        // ── Reklamlar ───────────────────────────────────────────────────────
        Reklamlar_View, Reklamlar_Ara, Reklamlar_Create, Reklamlar_Edit, Reklamlar_Delete,

        // ── Duyurular ───────────────────────────────────────────────────────
        Duyurular_View, Duyurular_Ara, Duyurular_Create, Duyurular_Edit, Duyurular_Delete,

        // ── Bilgilendirme ───────────────────────────────────────────────────
        Bilgilendirme_View, Bilgilendirme_Ara, Bilgilendirme_Create, Bilgilendirme_Edit, Bilgilendirme_Delete,

        // ── Eğitim videoları ────────────────────────────────────────────────
        EgitimVideo_View, EgitimVideo_Ara, EgitimVideo_Create, EgitimVideo_Edit, EgitimVideo_Delete,
        EgitimVideo_Analiz,

        // ── Fırsatlar ───────────────────────────────────────────────────────
        Firsatlar_View, Firsatlar_Ara, Firsatlar_Create, Firsatlar_Edit, Firsatlar_Delete,
        Firsatlar_FirmaAtama,
        Firsatlar_Ayar_View, Firsatlar_Ayar_Duzenle,

        // ── Mağaza (komisyoncu satış portalı) ------
        Magaza_Dashboard_View,
        Magaza_Urun_View, Magaza_Urun_Ara, Magaza_Urun_Create, Magaza_Urun_Edit, Magaza_Urun_Delete,
        Magaza_Slider_View, Magaza_Slider_Ara, Magaza_Slider_Create, Magaza_Slider_Edit, Magaza_Slider_Delete,
        Magaza_Kategori_View, Magaza_Kategori_Ara, Magaza_Kategori_Create, Magaza_Kategori_Edit, Magaza_Kategori_Delete,
        Magaza_Kampanya_View, Magaza_Kampanya_Ara, Magaza_Kampanya_Edit,
        Magaza_Siparis_View, Magaza_Siparis_DurumGuncelle, Magaza_Siparis_Excel,
        Magaza_Kargo_View, Magaza_Kargo_Duzenle, Magaza_Kargo_TakipAta, Magaza_Kargo_GonderiOlustur,
        Magaza_Kargo_Etiket, Magaza_Kargo_Iptal, Magaza_Kargo_Senkron,
        Magaza_Abonelik_View, Magaza_Abonelik_Ara, Magaza_Abonelik_Duzenle,
        Magaza_Fatura_View, Magaza_Fatura_Ara, Magaza_Fatura_Pdf, Magaza_Fatura_Excel, Magaza_Fatura_OdemeIsaretle,
        Magaza_Ayar_View, Magaza_Ayar_Duzenle,

        // ── Destek Talepleri ────────────────────────────────────────────────
        DestekTalepleri_View, DestekTalepleri_Ara, DestekTalepleri_Yanitla, DestekTalepleri_Durum, DestekTalepleri_Delete,

        // ── İstemci Çökme Raporu ────────────────────────────────────────────
        IstemciCokmeRapor_View, IstemciCokmeRapor_Ara, IstemciCokmeRapor_Delete,

        // ── Sözleşmeler ─────────────────────────────────────────────────────
        Sozlesmeler_View, Sozlesmeler_Ara, Sozlesmeler_Create, Sozlesmeler_Edit, Sozlesmeler_Delete,
        Sozlesmeler_OnayGoruntule,

        // ── Tanımlamalar ────────────────────────────────────────────────────
        Tanimlamalar_View, Tanimlamalar_Ara, Tanimlamalar_Create, Tanimlamalar_Edit, Tanimlamalar_Delete,

        // ── Kullanıcı Bildirim ──────────────────────────────────────────────
        UserBildirim_View,

        // ── Rapor ───────────────────────────────────────────────────────────
        Reports_View,
        FirmaLisansRapor_View,
        ReceteGonderimRapor_View,
        VademecumGonderimRapor_View,

        // ── Tema ────────────────────────────────────────────────────────────
        Tema_View,
    }, ..GenelAyarPermissionCodes.All];

    // ── Anasayfa ─────────────────────────────────────────────────────────────
    public const string Anasayfa_View = "Anasayfa.View";

    // ── GenelAyar
    public const string GenelAyar_ViewPrefix = "GenelAyar";
    /// <summary>
    /// In the split path of PermissionCatalog this becomes module "GenelAyar" with action "View",
    /// which makes it a Page under "Genel ayarlar".
    /// </summary>
    public const string GenelAyar_View = "GenelAyar.View";
    /// <summary>
    /// Action "Edit" is labelled "Duzenle" and classed as a Button.
    /// </summary>
    public const string GenelAyar_Edit = "GenelAyar.Edit";
    
    // ── Users
    public const string Users_View = "Users.View";
    /// <summary>
    /// Listed fifth in BuildAll, so its provisional catalog sort key is 25 * 100 + 4 = 2504. Its
    /// entry reads "Kullanicilar — Olustur".
    /// </summary>
    public const string Users_Create = "Users.Create";
    public const string Users_Edit = "Users.Edit";
    public const string Users_Delete = "Users.Delete";

    // ── Roller ───────────────────────────────────────────────────────────────
    public const string Roles_View = "Roles.View";
    /// <summary>
    /// Action "Manage" is labelled "Yonet" but is missing from InferKind's button lists, so it is
    /// classed as an Action.
    /// </summary>
    public const string Roles_Manage = "Roles.Manage";

    // ── Firma ────────────────────────────────────────────────────────────────
    public const string Firma_View = "Firma.View";
    /// <summary>
    /// "Ara" codes in every module are labelled "Arama ve filtre" and classed as Buttons.
    /// </summary>
    public const string Firma_Ara = "Firma.Ara";
    public const string Firma_Create = "Firma.Create";
    public const string Firma_Edit = "Firma.Edit";
    public const string Firma_Delete = "Firma.Delete";

    // ── Firma Manuel Elden Satış ─────────────────────────────────────────────
    public const string FirmaManuelEldenSatis_View = "FirmaManuelEldenSatis.View";
    /// <summary>
    /// This module shares rank 60 with Firma; because BuildAll lists its codes after Firma's, they
    /// follow Firma's entries in the catalog.
    /// </summary>
    public const string FirmaManuelEldenSatis_Ara = "FirmaManuelEldenSatis.Ara";
    /// <summary>
    /// Gonder, Sil and Sifirla are labelled "Vademecum gonder", "Soft sil" and "Deneme sifirla".
    /// None of them is in InferKind's lists, so all three are Actions.
    /// </summary>
    public const string FirmaManuelEldenSatis_Gonder = "FirmaManuelEldenSatis.Gonder";
    public const string FirmaManuelEldenSatis_Sil = "FirmaManuelEldenSatis.Sil";
    public const string FirmaManuelEldenSatis_Sifirla = "FirmaManuelEldenSatis.Sifirla";

    // ── Firma Şube ───────────────────────────────────────────────────────────
    public const string FirmaSube_View = "FirmaSube.View";
    /// <summary>
    /// FirmaSube is ranked 61, directly after the Firma modules at 60.
    /// </summary>
    public const string FirmaSube_Ara = "FirmaSube.Ara";
    public const string FirmaSube_Create = "FirmaSube.Create";
    public const string FirmaSube_Edit = "FirmaSube.Edit";
    public const string FirmaSube_Delete = "FirmaSube.Delete";

    // ── Şube Bilgisayarı ─────────────────────────────────────────────────────
    public const string Istemci_View = "Istemci.View";
    /// <summary>
    /// Istemci is shown as "Sube bilgisayarlari" and ranked 62.
    /// </summary>
    public const string Istemci_Ara = "Istemci.Ara";
    public const string Istemci_Create = "Istemci.Create";
    public const string Istemci_Edit = "Istemci.Edit";
    public const string Istemci_Delete = "Istemci.Delete";
    /// <summary>
    /// FirmaLisans is ranked 63, right after the Istemci group.
    /// </summary>
    public const string FirmaLisans_View = "FirmaLisans.View";
    public const string FirmaLisans_Ara = "FirmaLisans.Ara";
    public const string FirmaLisans_Create = "FirmaLisans.Create";
    public const string FirmaLisans_Edit = "FirmaLisans.Edit";
    public const string FirmaLisans_Delete = "FirmaLisans.Delete";

    /// <summary>
    /// LisansYenilemePaket has no entry in either label table, so its card is titled "Lisans
    /// Yenileme Paket" and ranked 150, after the report modules.
    /// </summary>
    public const string LisansYenilemePaket_View = "LisansYenilemePaket.View";
    public const string LisansYenilemePaket_Ara = "LisansYenilemePaket.Ara";
    public const string LisansYenilemePaket_Create = "LisansYenilemePaket.Create";
    public const string LisansYenilemePaket_Edit = "LisansYenilemePaket.Edit";
    public const string LisansYenilemePaket_Delete = "LisansYenilemePaket.Delete";

    /// <summary>
    /// LisansSiparis also falls back to rank 150 and the title "Lisans Siparis". Among the modules
    /// at 150 the BuildAll order applies: DosyaYonetim, then LisansYenilemePaket, then
    /// LisansSiparis.
    /// </summary>
    public const string LisansSiparis_View = "LisansSiparis.View";
    public const string LisansSiparis_Ara = "LisansSiparis.Ara";
    /// <summary>
    /// Onayla, Reddet and BelgeYukle have no action label, so they display as "Onayla", "Reddet"
    /// and "Belge Yukle" and are classed as Actions.
    /// </summary>
    public const string LisansSiparis_Onayla = "LisansSiparis.Onayla";
    public const string LisansSiparis_Reddet = "LisansSiparis.Reddet";
    public const string LisansSiparis_BelgeYukle = "LisansSiparis.BelgeYukle";

    // ── Bayi ─────────────────────────────────────────────────────────────────
    public const string Bayi_View = "Bayi.View";
    /// <summary>
    /// Bayi is ranked 70, after the firma-related modules and before Ilac at 80.
    /// </summary>
    public const string Bayi_Ara = "Bayi.Ara";
    public const string Bayi_Create = "Bayi.Create";
    public const string Bayi_Edit = "Bayi.Edit";
    public const string Bayi_Delete = "Bayi.Delete";

    // ── İlaç ─────────────────────────────────────────────────────────────────
    public const string Ilac_View = "Ilac.View";
    public const string Ilac_Ara = "Ilac.Ara";
    public const string Ilac_Create = "Ilac.Create";
    public const string Ilac_Edit = "Ilac.Edit";
    public const string Ilac_Delete = "Ilac.Delete";

    // ── Reçete ───────────────────────────────────────────────────────────────
    public const string Recete_View = "Recete.View";
    /// <summary>
    /// Recete defines only view and search codes. At rank 55 it sits after UygulamaGuncelleme (50)
    /// and ahead of the Firma group.
    /// </summary>
    public const string Recete_Ara = "Recete.Ara";

    // ── Emanet ───────────────────────────────────────────────────────────────
    public const string Emanet_View = "Emanet.View";
    /// <summary>
    /// Emanet is ranked 56, right after Recete.
    /// </summary>
    public const string Emanet_Ara = "Emanet.Ara";

    // ── İlaç Firma Tavsiye ───────────────────────────────────────────────────
    public const string IlacFirmaTavsiye_View = "IlacFirmaTavsiye.View";
    /// <summary>
    /// IlacFirmaTavsiye is ranked 81, directly after Ilac at 80.
    /// </summary>
    public const string IlacFirmaTavsiye_Ara = "IlacFirmaTavsiye.Ara";
    public const string IlacFirmaTavsiye_Create = "IlacFirmaTavsiye.Create";
    public const string IlacFirmaTavsiye_Edit = "IlacFirmaTavsiye.Edit";
    public const string IlacFirmaTavsiye_Delete = "IlacFirmaTavsiye.Delete";

    // ── Reklamlar ────────────────────────────────────────────────────────────
    public const string Reklamlar_View = "Reklamlar.View";
    /// <summary>
    /// Reklamlar is ranked 90, the first of the content modules.
    /// </summary>
    public const string Reklamlar_Ara = "Reklamlar.Ara";
    public const string Reklamlar_Create = "Reklamlar.Create";
    public const string Reklamlar_Edit = "Reklamlar.Edit";
    public const string Reklamlar_Delete = "Reklamlar.Delete";

    // ── Duyurular ────────────────────────────────────────────────────────────
    public const string Duyurular_View = "Duyurular.View";
    /// <summary>
    /// Duyurular is ranked 100. Although BuildAll lists it before Bilgilendirme (95), EgitimVideo
    /// (96) and Firsatlar (97), its entries appear after theirs.
    /// </summary>
    public const string Duyurular_Ara = "Duyurular.Ara";
    public const string Duyurular_Create = "Duyurular.Create";
    public const string Duyurular_Edit = "Duyurular.Edit";
    public const string Duyurular_Delete = "Duyurular.Delete";

    // ── Bilgilendirme ────────────────────────────────────────────────────────
    public const string Bilgilendirme_View = "Bilgilendirme.View";
    /// <summary>
    /// Bilgilendirme is ranked 95, so its card comes before Duyurular.
    /// </summary>
    public const string Bilgilendirme_Ara = "Bilgilendirme.Ara";
    public const string Bilgilendirme_Create = "Bilgilendirme.Create";
    public const string Bilgilendirme_Edit = "Bilgilendirme.Edit";
    public const string Bilgilendirme_Delete = "Bilgilendirme.Delete";

    // ── Fırsatlar ────────────────────────────────────────────────────────────
    public const string Firsatlar_View = "Firsatlar.View";
    /// <summary>
    /// Firsatlar is ranked 97.
    /// </summary>
    public const string Firsatlar_Ara = "Firsatlar.Ara";
    public const string Firsatlar_Create = "Firsatlar.Create";
    public const string Firsatlar_Edit = "Firsatlar.Edit";
    public const string Firsatlar_Delete = "Firsatlar.Delete";   
    /// <summary>
    /// FirmaAtama has no label and becomes "Firma Atama", classed as an Action.
    /// </summary>
    public const string Firsatlar_FirmaAtama = "Firsatlar.FirmaAtama";
    /// <summary>
    /// In the split path this lands in module Firsatlar with action "Ayar.View". That action
    /// humanizes to "Ayar. View" and is classed as an Action, not a Page.
    /// </summary>
    public const string Firsatlar_Ayar_View = "Firsatlar.Ayar.View";
    public const string Firsatlar_Ayar_Duzenle = "Firsatlar.Ayar.Duzenle";

    // ── Mağaza ───────────────────────────────────────────────────────────────
    public const string Magaza_Dashboard_View = "Magaza.Dashboard.View";
    /// <summary>
    /// Magaza codes carry a sub-area segment. "Magaza.Urun.View" splits into module "Magaza" (shown
    /// as "Mağaza", rank 98) and action "Urun.View", displayed as "Mağaza — Urun. View".
    /// </summary>
    public const string Magaza_Urun_View = "Magaza.Urun.View";
    public const string Magaza_Urun_Ara = "Magaza.Urun.Ara";
    public const string Magaza_Urun_Create = "Magaza.Urun.Create";
    public const string Magaza_Urun_Edit = "Magaza.Urun.Edit";
    public const string Magaza_Urun_Delete = "Magaza.Urun.Delete";
    /// <summary>
    /// All Magaza sub-areas share the single Mağaza card, and within it entries keep their BuildAll
    /// order because they share one rank.
    /// </summary>
    public const string Magaza_Slider_View = "Magaza.Slider.View";
    public const string Magaza_Slider_Ara = "Magaza.Slider.Ara";
    public const string Magaza_Slider_Create = "Magaza.Slider.Create";
    public const string Magaza_Slider_Edit = "Magaza.Slider.Edit";
    public const string Magaza_Slider_Delete = "Magaza.Slider.Delete";
    public const string Magaza_Kategori_View = "Magaza.Kategori.View";
    public const string Magaza_Kategori_Ara = "Magaza.Kategori.Ara";
    public const string Magaza_Kategori_Create = "Magaza.Kategori.Create";
    public const string Magaza_Kategori_Edit = "Magaza.Kategori.Edit";
    public const string Magaza_Kategori_Delete = "Magaza.Kategori.Delete";
    public const string Magaza_Kampanya_View = "Magaza.Kampanya.View";
    public const string Magaza_Kampanya_Ara = "Magaza.Kampanya.Ara";
    public const string Magaza_Kampanya_Edit = "Magaza.Kampanya.Edit";
    public const string Magaza_Siparis_View = "Magaza.Siparis.View";
    /// <summary>
    /// Its action "Siparis.DurumGuncelle" matches no label and becomes "Siparis. Durum Guncelle".
    /// </summary>
    public const string Magaza_Siparis_DurumGuncelle = "Magaza.Siparis.DurumGuncelle";
    public const string Magaza_Siparis_Excel = "Magaza.Siparis.Excel";
    public const string Magaza_Kargo_View = "Magaza.Kargo.View";
    public const string Magaza_Kargo_Duzenle = "Magaza.Kargo.Duzenle";
    public const string Magaza_Kargo_TakipAta = "Magaza.Kargo.TakipAta";
    public const string Magaza_Kargo_GonderiOlustur = "Magaza.Kargo.GonderiOlustur";
    public const string Magaza_Kargo_Etiket = "Magaza.Kargo.Etiket";
    public const string Magaza_Kargo_Iptal = "Magaza.Kargo.Iptal";
    public const string Magaza_Kargo_Senkron = "Magaza.Kargo.Senkron";
    public const string Magaza_Abonelik_View = "Magaza.Abonelik.View";
    public const string Magaza_Abonelik_Ara = "Magaza.Abonelik.Ara";
    public const string Magaza_Abonelik_Duzenle = "Magaza.Abonelik.Duzenle";
    public const string Magaza_Fatura_View = "Magaza.Fatura.View";
    public const string Magaza_Fatura_Ara = "Magaza.Fatura.Ara";
    public const string Magaza_Fatura_Pdf = "Magaza.Fatura.Pdf";
    public const string Magaza_Fatura_Excel = "Magaza.Fatura.Excel";
    public const string Magaza_Fatura_OdemeIsaretle = "Magaza.Fatura.OdemeIsaretle";
    /// <summary>
    /// The action here is "Ayar.View", not "Ayar", so InferKind classes it as an Action rather than
    /// a Button.
    /// </summary>
    public const string Magaza_Ayar_View = "Magaza.Ayar.View";
    public const string Magaza_Ayar_Duzenle = "Magaza.Ayar.Duzenle";

    // ── Eğitim videoları ─────────────────────────────────────────────────────
    public const string EgitimVideo_View = "EgitimVideo.View";
    /// <summary>
    /// EgitimVideo is ranked 96.
    /// </summary>
    public const string EgitimVideo_Ara = "EgitimVideo.Ara";
    public const string EgitimVideo_Create = "EgitimVideo.Create";
    public const string EgitimVideo_Edit = "EgitimVideo.Edit";
    public const string EgitimVideo_Delete = "EgitimVideo.Delete";
    /// <summary>
    /// Analiz matches no label and no kind list, so it displays as "Analiz" and is classed as an
    /// Action.
    /// </summary>
    public const string EgitimVideo_Analiz = "EgitimVideo.Analiz";

    // ── Tanımlamalar ─────────────────────────────────────────────────────────
    public const string Tanimlamalar_View = "Tanimlamalar.View";
    /// <summary>
    /// Tanimlamalar is ranked 110, after all the content modules.
    /// </summary>
    public const string Tanimlamalar_Ara = "Tanimlamalar.Ara";
    public const string Tanimlamalar_Create = "Tanimlamalar.Create";
    public const string Tanimlamalar_Edit = "Tanimlamalar.Edit";
    public const string Tanimlamalar_Delete = "Tanimlamalar.Delete";

    // ── Kullanıcı Bildirim ───────────────────────────────────────────────────
    public const string UserBildirim_View = "UserBildirim.View";

    // ── Uygulama Güncelleme ──────────────────────────────────────────────────
    public const string UygulamaGuncelleme_View = "UygulamaGuncelleme.View";
    /// <summary>
    /// UygulamaGuncelleme is shown as "Windows surum yonetimi" and ranked 50.
    /// </summary>
    public const string UygulamaGuncelleme_Ara = "UygulamaGuncelleme.Ara";
    public const string UygulamaGuncelleme_Create = "UygulamaGuncelleme.Create";
    public const string UygulamaGuncelleme_Edit = "UygulamaGuncelleme.Edit";
    public const string UygulamaGuncelleme_Delete = "UygulamaGuncelleme.Delete";
    /// <summary>
    /// The "Upload" label "Kurulum dosyasi yukle" comes from the action switch, so
    /// DosyaYonetim.Upload shows the same text.
    /// </summary>
    public const string UygulamaGuncelleme_Upload = "UygulamaGuncelleme.Upload";
    /// <summary>
    /// FirmaAta is labelled "Firma yetkilendirme" and classed as an Action.
    /// </summary>
    public const string UygulamaGuncelleme_FirmaAta = "UygulamaGuncelleme.FirmaAta";

    // ── Redis ────────────────────────────────────────────────────────────────
    public const string RedisYonetim_Goruntule = "RedisYonetim.Goruntule";
    /// <summary>
    /// RedisYonetim has no View code, and its Goruntule code is classed as a Button, so in the
    /// split path this module has no Page entry. All remaining Redis actions have labels but are
    /// classed as Actions.
    /// </summary>
    public const string RedisYonetim_BaglantiTest = "RedisYonetim.BaglantiTest";
    public const string RedisYonetim_KeyListele = "RedisYonetim.KeyListele";
    public const string RedisYonetim_KeySil = "RedisYonetim.KeySil";
    public const string RedisYonetim_PatternSil = "RedisYonetim.PatternSil";
    public const string RedisYonetim_TumunuTemizle = "RedisYonetim.TumunuTemizle";
    public const string RedisYonetim_CacheYonet = "RedisYonetim.CacheYonet";

    // ── Dosya Yönetimi ───────────────────────────────────────────────────────
    public const string DosyaYonetim_View = "DosyaYonetim.View";
    /// <summary>
    /// DosyaYonetim is missing from both label tables, so its card reads "Dosya Yonetim" and is
    /// ranked 150.
    /// </summary>
    public const string DosyaYonetim_Upload = "DosyaYonetim.Upload";
    /// <summary>
    /// Duzenle is labelled "Duzenle" and classed as a Button.
    /// </summary>
    public const string DosyaYonetim_Duzenle = "DosyaYonetim.Duzenle";
    public const string DosyaYonetim_Delete = "DosyaYonetim.Delete";

    // ── Veri aktarımı (EEYS) ─────────────────────────────────────────────────
    public const string LegacySync_View = "LegacySync.View";
    /// <summary>
    /// Descriptions of LegacySync codes end with the extra sentence, e.g. "Veri aktarimi (EEYS):
    /// Senkron calistir / iptal (LegacySync.Execute). EEYS veri senkronizasyonu, veri aktarimi."
    /// </summary>
    public const string LegacySync_Execute = "LegacySync.Execute";
    /// <summary>
    /// ClearTarget is labelled "Hedef temizle (Truncate modu)" and classed as an Action.
    /// </summary>
    public const string LegacySync_ClearTarget = "LegacySync.ClearTarget";

    // ── Tema ──────────────────────────────────────────────────────────────────
    public const string Tema_View = "Tema.View";

    // ── Destek Talepleri ─────────────────────────────────────────────────────
    public const string DestekTalepleri_View = "DestekTalepleri.View";
    /// <summary>
    /// DestekTalepleri shares rank 98 with Magaza and follows Magaza's entries because it comes
    /// later in BuildAll.
    /// </summary>
    public const string DestekTalepleri_Ara = "DestekTalepleri.Ara";
    /// <summary>
    /// Yanitla and Durum are labelled "Yanit yaz" and "Durum degistir" and classed as Actions.
    /// </summary>
    public const string DestekTalepleri_Yanitla = "DestekTalepleri.Yanitla";
    public const string DestekTalepleri_Durum = "DestekTalepleri.Durum";
    public const string DestekTalepleri_Delete = "DestekTalepleri.Delete";

    // ── İstemci Çökme Raporu ─────────────────────────────────────────────────
    public const string IstemciCokmeRapor_View = "IstemciCokmeRapor.View";
    /// <summary>
    /// IstemciCokmeRapor is also ranked 98 and follows DestekTalepleri.
    /// </summary>
    public const string IstemciCokmeRapor_Ara = "IstemciCokmeRapor.Ara";
    public const string IstemciCokmeRapor_Delete = "IstemciCokmeRapor.Delete";

    // ── Sözleşmeler ──────────────────────────────────────────────────────────
    public const string Sozlesmeler_View = "Sozlesmeler.View";
    /// <summary>
    /// Sozlesmeler is ranked 99, after the rank-98 modules.
    /// </summary>
    public const string Sozlesmeler_Ara = "Sozlesmeler.Ara";
    public const string Sozlesmeler_Create = "Sozlesmeler.Create";
    public const string Sozlesmeler_Edit = "Sozlesmeler.Edit";
    public const string Sozlesmeler_Delete = "Sozlesmeler.Delete";
    /// <summary>
    /// The action key "OnayGoruntule" is not the Button key "Goruntule". It gets its own label and
    /// is classed as an Action.
    /// </summary>
    public const string Sozlesmeler_OnayGoruntule = "Sozlesmeler.OnayGoruntule";   // Firma onaylarını görüntüleyebilir

    // ── Rapor ───────────────────────────────────────────────────────────────
    public const string Reports_View = "Reports.View";

    // ── Rapor — Reçete Gönderim ─────────────────────────────────────────────
    public const string ReceteGonderimRapor_View = "ReceteGonderimRapor.View";

    // ── Rapor — Vademecum Gönderim ──────────────────────────────────────────
    public const string VademecumGonderimRapor_View = "VademecumGonderimRapor.View";

    /// <summary>
    /// FirmaLisansRapor is ranked 131, between Reports (130) and ReceteGonderimRapor (132).
    /// </summary>
    public const string FirmaLisansRapor_View = "FirmaLisansRapor.View";

    /// <summary>
    /// <c>Kategori</c> = permission'ın noktadan önceki segmenti (<c>Sube.X</c> → <c>Sube</c>),
    /// <c>.</c> yoksa tüm değer kategoridir (örn. <c>Admin</c>).
    /// </summary>
    public static string GetCategory(string permission)
    {
        // A code without a dot is its own category; otherwise the text before the first dot is
        // returned, so "Magaza.Urun.View" gives "Magaza".
        if (!permission.Contains('.'))
        {
            return permission;
        }
        // Empty segments are kept, so ".View" returns an empty string, while PermissionCatalog
        // would keep such a code whole as its module key.
        return permission.Split('.', StringSplitOptions.None)[0];
    }

    /// <summary>
    /// Küme kontrolü (büyük/küçük harf duyarsız eşleşme).
    /// </summary>
    public static bool ListContainsPermission(IEnumerable<string>? permissions, string permission)
    {
        // A null set, or a null or empty code, yields false even if the set contains an empty
        // string.
        if (permissions == null || string.IsNullOrEmpty(permission))
        {
            return false;
        }

        // The scan returns on the first ordinal match ignoring case, so "users.view" matches
        // "Users.View". Null entries in the set never match.
        foreach (var p in permissions)
        {
            if (string.Equals(p, permission, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }
        return false;
    }
}
