/*
 * Collects the web API routes as relative path strings, with one nested static class per resource,
 * so a route is read as ApiConstants.Group.Name and the caller and the server share the same text.
 * Most groups follow one shape: Base for the collection, ById with a positional {0} slot that
 * string.Format fills, and Liste for the listing. Paths under api/client/ form the client-facing
 * branch and the rest form the admin branch, and some groups hold both. Only LegacySync.Cancel
 * builds its path at run time; every other value is a compile-time constant.
 */
namespace BRIVETIX.Shared.Constants;

/// <summary>
/// Every value here is a C# const, which the compiler copies into each assembly that reads it.
/// After a path is edited, every consuming project has to be rebuilt, or it keeps sending the old
/// string. Being const also lets these values appear in attribute arguments, which the result of a
/// method such as Cancel cannot.
/// </summary>
public static class ApiConstants
{
    /// <summary>
    /// The five fixed paths share the api/legacysync/ prefix and take no parameter; only Cancel is
    /// scoped to a single run.
    /// </summary>
    public static class LegacySync
    {
        public const string Tables = "api/legacysync/tables";
        public const string Status = "api/legacysync/status";
        public const string TestSource = "api/legacysync/test-source";
        public const string DryRun = "api/legacysync/dry-run";
        public const string Start = "api/legacysync/start";
        /// <summary>
        /// Interpolates the Guid in its default hyphenated format, so a run id of
        /// 01234567-89ab-cdef-0123-456789abcdef gives
        /// api/legacysync/01234567-89ab-cdef-0123-456789abcdef/cancel. Because this is a method
        /// rather than a const, the string is rebuilt on every call.
        /// </summary>
        public static string Cancel(Guid runId) => $"api/legacysync/{runId}/cancel";
    }

    /// <summary>
    /// Mixes two placeholder styles: UserById takes a positional {0}, while RolePermissions,
    /// UserPermissions, UserPermissionsCopy and RoleUserIds carry a named {id} token.
    /// </summary>
    public static class Admin
    {
        // Roles
        public const string Roles = "api/admin/roles";
        /// <summary>
        /// string.Format treats {id} as an invalid format item and throws FormatException. The id
        /// has to go in by replacing the literal {id} text, for example Replace("{id}", "7"), which
        /// gives api/admin/roles/7/permissions.
        /// </summary>
        public const string RolePermissions = "api/admin/roles/{id}/permissions";

        // Users
        public const string Users = "api/admin/users";
        /// <summary>
        /// Positional slot: string.Format(UserById, 42) gives api/admin/users/42. The {id}
        /// replacement used by the neighbouring paths would leave this string unchanged.
        /// </summary>
        public const string UserById = "api/admin/users/{0}";
        public const string UserPermissions = "api/admin/users/{id}/permissions";

        // Permission Catalog
        public const string PermissionCatalog = "api/admin/permissions/catalog";
        /// <summary>
        /// Extends the UserPermissions path with a trailing copy segment, so it is filled the same
        /// way, by replacing {id]. RoleUserIds below works the same way under the roles branch.
        /// </summary>
        public const string UserPermissionsCopy = "api/admin/users/{id}/permissions/copy";
        public const string RoleUserIds = "api/admin/roles/{id}/user-ids";
    }

    /// <summary>
    /// Shows the three-route shape that many groups below repeat: Base is the bare collection path,
    /// ById appends a {0} segment, and Liste appends the fixed segment liste.
    /// </summary>
    public static class Atc
    {
        public const string Base = "api/atc";
        /// <summary>
        /// Liste and ById sit at the same depth, so string.Format(ById, "liste") yields exactly the
        /// Liste path, while string.Format(ById, 5) gives api/atc/5.
        /// </summary>
        public const string ById = "api/atc/{0}";
        public const string Liste = "api/atc/liste";
    }

    /// <summary>
    /// All six paths share api/auth/ and none holds a placeholder, so they are used exactly as
    /// written.
    /// </summary>
    public static class Auth
    {
        public const string Login = "api/auth/login";
        public const string Validate = "api/auth/validate";
        public const string Permissions = "api/auth/permissions";
        public const string Roles = "api/auth/roles";
        public const string PanelLogout = "api/auth/panel-logout";
        public const string EmergencyResetPassword = "api/auth/emergency-reset-password";
    }

    public static class Bayi
    {
        public const string Base = "api/bayi";
        public const string ById = "api/bayi/{0}";
        public const string Liste = "api/bayi/liste";
    }

    /// <summary>
    /// Only Base and Liste exist here; this group has no ById path.
    /// </summary>
    public static class Bilgilendirme
    {
        public const string Base = "api/bilgilendirme";
        public const string Liste = "api/bilgilendirme/liste";
    }

    /// <summary>
    /// The Get and Save pairs are identical strings: FirmaGet equals FirmaSave, and IstemciGet
    /// equals IstemciSave. The path alone therefore does not tell the read from the write, and
    /// editing one member of a pair without the other moves them onto different routes.
    /// </summary>
    public static class ClientAyar
    {
        public const string FirmaGet = "api/client/ayar/firma";
        public const string FirmaSave = "api/client/ayar/firma";
        public const string IstemciGet = "api/client/ayar/istemci";
        public const string IstemciSave = "api/client/ayar/istemci";
        public const string SyncDefaults = "api/client/ayar/sync-defaults";
    }

    public static class ClientBilgilendirme
    {
        public const string Liste = "api/client/bilgilendirme";
        /// <summary>
        /// The {0} sits in the middle of the path: string.Format(Okundu, 15) gives
        /// api/client/bilgilendirme/15/okundu.
        /// </summary>
        public const string Okundu = "api/client/bilgilendirme/{0}/okundu";
    }

    /// <summary>
    /// This group and the next three each hold a single fixed client path with no placeholder.
    /// </summary>
    public static class ClientCokmeRapor
    {
        public const string Ingest = "api/client/cokme-rapor/ingest";
    }

    public static class ClientEldenSatis
    {
        public const string Kaydet = "api/client/elden-satis";
    }

    public static class ClientEmanet
    {
        public const string Ver = "api/client/emanet/ver";
    }

    public static class ClientFirma
    {
        public const string VeriGonderim = "api/client/firma/veri-gonderim";
    }

    public static class ClientGuncelleme
    {
        /// <summary>
        /// Kontrol is fixed, while Indir takes the item in its {0} slot: string.Format(Indir, 3)
        /// gives api/client/guncelleme/3/indir.
        /// </summary>
        public const string Kontrol = "api/client/guncelleme/kontrol";
        public const string Indir = "api/client/guncelleme/{0}/indir";
    }

    public static class ClientHesap
    {
        /// <summary>
        /// Get and Update are the same string, like the pairs in ClientAyar. GetIller and
        /// GetIlceler are separate sibling paths under the same prefix.
        /// </summary>
        public const string Get = "api/client/hesap";
        public const string Update = "api/client/hesap";
        public const string ProfilFotoUpload = "api/client/hesap/profil-foto";
        public const string GetIller = "api/client/hesap/iller";
        public const string GetIlceler = "api/client/hesap/ilceler";
    }

    /// <summary>
    /// The TarifOzellestirme routes are told apart by a trailing segment (get, delete, liste,
    /// toplu-sil) rather than by an id in the path. TarifOzellestirme itself is the bare prefix
    /// that the other four extend.
    /// </summary>
    public static class ClientIlac
    {
        public const string Ara = "api/client/ilac/ara";
        public const string KullanimBilgi = "api/client/ilac/kullanim-bilgi";
        public const string Bilgilendirme = "api/client/ilac/bilgilendirme";
        public const string TarifOzellestirmeGet = "api/client/ilac/tarif-ozellestirme/get";
        public const string TarifOzellestirme = "api/client/ilac/tarif-ozellestirme";
        public const string TarifOzellestirmeDelete = "api/client/ilac/tarif-ozellestirme/delete";
        public const string TarifOzellestirmeListe = "api/client/ilac/tarif-ozellestirme/liste";
        public const string TarifOzellestirmeTopluSil = "api/client/ilac/tarif-ozellestirme/toplu-sil";
        public const string GeriBildirim = "api/client/ilac/geri-bildirim";
        /// <summary>
        /// Extends GeriBildirim with a durum segment. Like every path in this group, it takes no
        /// placeholder.
        /// </summary>
        public const string GeriBildirimDurum = "api/client/ilac/geri-bildirim/durum";
    }

    public static class ClientLisansYenileme
    {
        public const string SiparisOlustur = "api/client/lisans-yenileme/siparis";
        public const string Paketler = "api/client/lisans-yenileme/paketler";
    }

    public static class ClientRapor
    {
        public const string OlayIngest = "api/client/rapor/olay";
        public const string Ozet = "api/client/rapor/ozet";
    }

    public static class ClientRecete
    {
        /// <summary>
        /// Kaydet and Liste are one identical string, and ById adds a {0} segment to it:
        /// string.Format(ById, 9) gives api/client/recete/9.
        /// </summary>
        public const string Kaydet = "api/client/recete";
        public const string Liste = "api/client/recete";
        public const string ById = "api/client/recete/{0}";
    }

    public static class ClientUygulamaHakkinda
    {
        public const string Get = "api/client/uygulama-hakkinda";
    }

    public static class ClientVademecum
    {
        public const string Oneri = "api/client/vademecum/oneri";
    }

    /// <summary>
    /// Has the same Base, ById and Liste shape as Atc. The route segment repeats the class name in
    /// lower case with no separators.
    /// </summary>
    public static class CocuklardaKullanimTurTur
    {
        public const string Base = "api/cocuklardakullanimturtur";
        public const string ById = "api/cocuklardakullanimturtur/{0}";
        public const string Liste = "api/cocuklardakullanimturtur/liste";
    }

    public static class Dashboard
    {
        public const string Ozet = "api/dashboard/ozet";
    }

    /// <summary>
    /// Holds admin routes under api/destek-talep and client routes under api/client/destek-talep in
    /// one class. A Client prefix on a member name marks the client branch.
    /// </summary>
    public static class DestekTalepleri
    {
        // Admin API
        public const string Base = "api/destek-talep";
        public const string ById = "api/destek-talep/{0}";
        public const string Liste = "api/destek-talep/liste";
        /// <summary>
        /// Yanitla and DurumGuncelle put {0} before a trailing action segment, so
        /// string.Format(Yanitla, 12) gives api/destek-talep/12/yanitla.
        /// </summary>
        public const string Yanitla = "api/destek-talep/{0}/yanitla";
        public const string DurumGuncelle = "api/destek-talep/{0}/durum";

        // Client API
        public const string ClientBase = "api/client/destek-talep";
        public const string ClientListe = "api/client/destek-talep/liste";
        /// <summary>
        /// ClientOlustur is the same string as ClientBase. ClientDurum below carries no {0}, unlike
        /// the admin DurumGuncelle path.
        /// </summary>
        public const string ClientOlustur = "api/client/destek-talep";
        public const string ClientById = "api/client/destek-talep/{0}";
        public const string ClientYanitla = "api/client/destek-talep/{0}/yanitla";
        public const string ClientDurum = "api/client/destek-talep/durum";
        public const string ClientDosya = "api/client/destek-talep/dosya";
    }

    public static class DozAsim
    {
        public const string Base = "api/dozasim";
        public const string ById = "api/dozasim/{0}";
        public const string Liste = "api/dozasim/liste";
    }

    public static class DozUnutum
    {
        public const string Base = "api/dozunutum";
        public const string ById = "api/dozunutum/{0}";
        public const string Liste = "api/dozunutum/liste";
    }

    public static class DozajTur
    {
        public const string Base = "api/dozajtur";
        public const string ById = "api/dozajtur/{0}";
        public const string Liste = "api/dozajtur/liste";
    }

    /// <summary>
    /// ClientStories sits in this group but lives under api/client/duyuru, a different prefix from
    /// the one Base and Liste share.
    /// </summary>
    public static class Duyurular
    {
        public const string Base = "api/duyurular";
        public const string Liste = "api/duyurular/liste";
        public const string ClientStories = "api/client/duyuru/stories";
    }

    /// <summary>
    /// The four Analiz paths nest under api/egitim-video/analiz/, and the two Client paths move to
    /// api/client/egitim-video. None of the nine paths takes a placeholder.
    /// </summary>
    public static class EgitimVideo
    {
        public const string Base = "api/egitim-video";
        public const string Liste = "api/egitim-video/liste";
        public const string Reorder = "api/egitim-video/reorder";
        public const string AnalizOzet = "api/egitim-video/analiz/ozet";
        public const string AnalizVideoOzet = "api/egitim-video/analiz/video-ozet";
        public const string AnalizFirma = "api/egitim-video/analiz/firma";
        public const string AnalizIstemciListe = "api/egitim-video/analiz/istemci-liste";
        public const string ClientListe = "api/client/egitim-video/liste";
        public const string ClientIzleme = "api/client/egitim-video/izleme";
    }

    public static class Emanet
    {
        public const string Base = "api/emanet";
        public const string Liste = "api/emanet/liste";
    }

    public static class EmzirenKullanimTur
    {
        public const string Base = "api/emzirenkullanimtur";
        public const string ById = "api/emzirenkullanimtur/{0}";
        public const string Liste = "api/emzirenkullanimtur/liste";
    }

    public static class FarmasotikSekil
    {
        public const string Base = "api/farmasotiksekil";
        public const string ById = "api/farmasotiksekil/{0}";
        public const string Liste = "api/farmasotiksekil/liste";
    }

    public static class Firma
    {
        public const string Base = "api/firma";
        public const string ById = "api/firma/{0}";
        public const string Liste = "api/firma/liste";
    }

    public static class FirmaLisans
    {
        public const string Base = "api/firmalisans";
        public const string ById = "api/firmalisans/{0}";
        public const string Liste = "api/firmalisans/liste";
    }

    public static class FirmaManuelEldenSatis
    {
        public const string GetFirmalar = "api/firmamanueleldensatis/firmalar";
        public const string GetKayitlar = "api/firmamanueleldensatis/kayitlar";
        public const string Gonder = "api/firmamanueleldensatis/gonder";
        public const string Sifirla = "api/firmamanueleldensatis/sifirla";
        public const string Sil = "api/firmamanueleldensatis/sil";
    }

    public static class FirmaManuelVademecum
    {
        public const string GetFirmalar = "api/firmamanuelvademecum/firmalar";
        public const string GetFirmaReceteler = "api/firmamanuelvademecum/firmareceteler";
        public const string GetIlceler = "api/firmamanuelvademecum/ilceler";
        public const string BaslatGonderim = "api/firmamanuelvademecum/baslatgonderim";
        public const string BaslatSecilenReceteleriGonder = "api/firmamanuelvademecum/baslatsecilenrecetelerigonder";
        public const string GonderimDurum = "api/firmamanuelvademecum/gonderimdurum";
    }

    public static class FirmaSube
    {
        public const string Base = "api/firmasube";
        public const string ById = "api/firmasube/{0}";
        public const string Liste = "api/firmasube/liste";
    }

    /// <summary>
    /// Each setting change has its own fixed path, with the action folded into the last lower-case
    /// segment, so no path here needs formatting.
    /// </summary>
    public static class FirmaVeriGonderimYonetimi
    {
        public const string Liste = "api/firmaverigonderimyonetimi/liste";
        public const string ToggleVeriGonderim = "api/firmaverigonderimyonetimi/toggleverigonderim";
        public const string SetReceteBeklemeAraligi = "api/firmaverigonderimyonetimi/setrecetebeklemearaligi";
        public const string SetReceteTarihFiltresi = "api/firmaverigonderimyonetimi/setrecetetarihfiltresi";
        public const string TopluVeriGonderimAyar = "api/firmaverigonderimyonetimi/topluverigonderimayar";
        public const string TopluGonderimAyarlari = "api/firmaverigonderimyonetimi/toplugonderimayarlari";
        public const string ToggleEldenSatisBayrak = "api/firmaverigonderimyonetimi/toggleeldensatisbayrak";
        public const string ToggleCokmeRaporuGonder = "api/firmaverigonderimyonetimi/togglecokmeraporugonder";
    }

    /// <summary>
    /// Four route families share this class: offers under api/firsat, the Ortak and Slayt families
    /// under their own hyphenated prefixes, and client routes under api/client/firsat.
    /// </summary>
    public static class Firsatlar
    {
        // Admin: Fırsatlar
        public const string Base = "api/firsat";
        public const string ById = "api/firsat/{0}";
        public const string Liste = "api/firsat/liste";
        /// <summary>
        /// Sira, MoveUp, MoveDown and the FirmaAtama paths all take the record id in {0} before an
        /// action segment, for example string.Format(MoveUp, 4) gives api/firsat/4/move-up.
        /// </summary>
        public const string Sira = "api/firsat/{0}/sira";
        public const string Reorder = "api/firsat/reorder";
        public const string MoveUp = "api/firsat/{0}/move-up";
        public const string MoveDown = "api/firsat/{0}/move-down";
        public const string FirmaAtama = "api/firsat/{0}/firma-atama";
        /// <summary>
        /// FirmaAtamaListe and FirmaAtamaFirmaNolar extend the FirmaAtama path by one more segment,
        /// so the same single {0} fills all three.
        /// </summary>
        public const string FirmaAtamaListe = "api/firsat/{0}/firma-atama/liste";
        public const string FirmaAtamaFirmaNolar = "api/firsat/{0}/firma-atama/firma-nolar";

        // Admin: Ortak
        public const string OrtakBase = "api/firsat-ortak";
        /// <summary>
        /// The Ortak and Slayt families repeat the ById, Liste, MoveUp and MoveDown pattern with
        /// their own prefixes; string.Format(SlaytMoveDown, 2) gives api/firsat-slayt/2/move-down.
        /// </summary>
        public const string OrtakById = "api/firsat-ortak/{0}";
        public const string OrtakListe = "api/firsat-ortak/liste";
        public const string OrtakMoveUp = "api/firsat-ortak/{0}/move-up";
        public const string OrtakMoveDown = "api/firsat-ortak/{0}/move-down";

        // Admin: Slayt
        public const string SlaytBase = "api/firsat-slayt";
        public const string SlaytById = "api/firsat-slayt/{0}";
        public const string SlaytListe = "api/firsat-slayt/liste";
        public const string SlaytMoveUp = "api/firsat-slayt/{0}/move-up";
        public const string SlaytMoveDown = "api/firsat-slayt/{0}/move-down";

        // Client
        public const string ClientListe = "api/client/firsat/liste";
        public const string ClientDetay = "api/client/firsat/detay";
        public const string ClientOlay = "api/client/firsat/olay";

        // Ayar
        public const string Ayar = "api/firsat/ayar";
    }

    public static class GebelikKullanimTur
    {
        public const string Base = "api/gebelikkullanimtur";
        public const string ById = "api/gebelikkullanimtur/{0}";
        public const string Liste = "api/gebelikkullanimtur/liste";
    }

    /// <summary>
    /// Only Base and Liste exist here; this group has no ById path.
    /// </summary>
    public static class GenelAyar
    {
        public const string Base = "api/genelayar";
        public const string Liste = "api/genelayar/liste";
    }

    public static class Hazirlama
    {
        public const string Base = "api/hazirlama";
        public const string ById = "api/hazirlama/{0}";
        public const string Liste = "api/hazirlama/liste";
    }

    /// <summary>
    /// Ping is the bare api/health path, with no further segment or placeholder.
    /// </summary>
    public static class Health
    {
        public const string Ping = "api/health";
    }

    public static class IlacBesinEtkilesimi
    {
        public const string Base = "api/ilacbesinetkilesimi";
        public const string ById = "api/ilacbesinetkilesimi/{0}";
        public const string Liste = "api/ilacbesinetkilesimi/liste";
    }

    public static class IlacFirma
    {
        public const string Base = "api/ilacfirma";
        public const string ById = "api/ilacfirma/{0}";
        public const string Liste = "api/ilacfirma/liste";
    }

    /// <summary>
    /// This group has no ById. TopluSil and SecimIds are fixed paths, so the ids they act on are
    /// not formatted into the string.
    /// </summary>
    public static class IlacFirmaTavsiye
    {
        public const string Base = "api/ilacfirmatavsiye";
        public const string Liste = "api/ilacfirmatavsiye/liste";
        public const string TopluSil = "api/ilacfirmatavsiye/toplu-sil";
        public const string SecimIds = "api/ilacfirmatavsiye/secim-ids";
    }

    public static class IlacIlacEtkilesimi
    {
        public const string Base = "api/ilacilacetkilesimi";
        public const string ById = "api/ilacilacetkilesimi/{0}";
        public const string Liste = "api/ilacilacetkilesimi/liste";
    }

    public static class IlacKesinlikleKullanilmama
    {
        public const string Base = "api/ilackesinliklekullanilmama";
        public const string ById = "api/ilackesinliklekullanilmama/{0}";
        public const string Liste = "api/ilackesinliklekullanilmama/liste";
    }

    public static class IlacKullanimAmac
    {
        public const string Base = "api/ilackullanimamac";
        public const string ById = "api/ilackullanimamac/{0}";
        public const string Liste = "api/ilackullanimamac/liste";
    }

    public static class IlacKullanimSekil
    {
        public const string Base = "api/ilackullanimsekil";
        public const string ById = "api/ilackullanimsekil/{0}";
        public const string Liste = "api/ilackullanimsekil/liste";
    }

    public static class IlacSaklamaKosullari
    {
        public const string Base = "api/ilacsaklamakosullari";
        public const string ById = "api/ilacsaklamakosullari/{0}";
        public const string Liste = "api/ilacsaklamakosullari/liste";
    }

    public static class IlacUyariOnlem
    {
        public const string Base = "api/ilacuyarionlem";
        public const string ById = "api/ilacuyarionlem/{0}";
        public const string Liste = "api/ilacuyarionlem/liste";
    }

    public static class IlacYanEtki
    {
        public const string Base = "api/ilacyanetki";
        public const string ById = "api/ilacyanetki/{0}";
        public const string Liste = "api/ilacyanetki/liste";
    }

    public static class Istemci
    {
        public const string Base = "api/istemci";
        public const string Liste = "api/istemci/liste";
    }

    /// <summary>
    /// This group has no Base path. ById and TopluSil sit beside Liste under the hyphenated
    /// api/istemci-cokme-rapor prefix.
    /// </summary>
    public static class IstemciCokmeRapor
    {
        public const string Liste = "api/istemci-cokme-rapor/liste";
        public const string ById = "api/istemci-cokme-rapor/{0}";
        public const string TopluSil = "api/istemci-cokme-rapor/toplu-sil";
    }

    public static class KullanimTur
    {
        public const string Base = "api/kullanimtur";
        public const string ById = "api/kullanimtur/{0}";
        public const string Liste = "api/kullanimtur/liste";
    }

    /// <summary>
    /// Indir places its {0} under a short d segment: string.Format(Indir, 5) gives api/kurulum/d/5.
    /// </summary>
    public static class Kurulum
    {
        public const string Surumler = "api/kurulum/surumler";
        public const string Indir = "api/kurulum/d/{0}";
    }

    /// <summary>
    /// The route prefix here is api/odeme, not a form of the class name.
    /// </summary>
    public static class LisansOdeme
    {
        public const string Siparis = "api/odeme/siparis";
        public const string Tamamla = "api/odeme/tamamla";
    }

    /// <summary>
    /// Unlike the lower-case prefixes elsewhere, api/LisansSiparis keeps its capitals, and an
    /// ordinal string comparison does not treat it as equal to a lower-case spelling.
    /// </summary>
    public static class LisansSiparis
    {
        public const string Liste = "api/LisansSiparis/liste";
        public const string ById = "api/LisansSiparis/{0}";
        public const string Belge = "api/LisansSiparis/{0}/belge";
        /// <summary>
        /// Belge, Onayla and Reddet share one shape, for example string.Format(Onayla, 21) gives
        /// api/LisansSiparis/21/onayla.
        /// </summary>
        public const string Onayla = "api/LisansSiparis/{0}/onayla";
        public const string Reddet = "api/LisansSiparis/{0}/reddet";
    }

    public static class LisansYenilemePaket
    {
        public const string Liste = "api/LisansYenilemePaket/liste";
        /// <summary>
        /// This path holds no placeholder, so string.Format returns it as written whatever
        /// arguments are passed.
        /// </summary>
        public const string GetById = "api/LisansYenilemePaket";
    }

    /// <summary>
    /// The largest group. It covers the Urun, Siparis, Slayt, Kategori, Abonelik and Fatura admin
    /// routes, each under its own api/magaza-* prefix, plus the client routes under
    /// api/client/magaza.
    /// </summary>
    public static class Magaza
    {
        // Dashboard
        public const string Dashboard = "api/magaza/dashboard";
        
        // Ayar
        public const string Ayar = "api/magaza/ayar";

        // Admin Ürün
        public const string UrunBase = "api/magaza-urun";
        public const string UrunListe = "api/magaza-urun/liste";
        /// <summary>
        /// UrunById uses a named {id} token, while every other placeholder in Magaza is {0}.
        /// string.Format(UrunById, 3) throws FormatException, so this path is filled by replacing
        /// the literal {id} text.
        /// </summary>
        public const string UrunById = "api/magaza-urun/{id}";
        
        // Admin Sipariş
        public const string SiparisBase = "api/magaza-siparis";
        public const string SiparisListe = "api/magaza-siparis/liste";
        public const string SiparisDurum = "api/magaza-siparis/{0}/durum";
        /// <summary>
        /// The four Mng paths take the Siparis id in {0}, for example
        /// string.Format(SiparisMngEtiket, 30) gives api/magaza-siparis/30/kargo/mng/etiket.
        /// </summary>
        public const string SiparisMngOlustur = "api/magaza-siparis/{0}/kargo/mng/olustur";
        public const string SiparisMngEtiket = "api/magaza-siparis/{0}/kargo/mng/etiket";
        public const string SiparisMngSenkron = "api/magaza-siparis/{0}/kargo/mng/senkron";
        public const string SiparisMngIptal = "api/magaza-siparis/{0}/kargo/mng/iptal";

        // Admin Slayt
        public const string SlaytBase = "api/magaza-slayt";
        public const string SlaytListe = "api/magaza-slayt/liste";
        
        // Admin Kategori
        public const string KategoriBase = "api/magaza-kategori";
        public const string KategoriListe = "api/magaza-kategori/liste";

        // Admin Abonelik
        public const string AbonelikListe = "api/magaza-abonelik/liste";

        // Admin Fatura
        public const string FaturaListe = "api/magaza-fatura/liste";

        // Client Endpoints
        public const string ClientKesfet = "api/client/magaza/kesfet";
        /// <summary>
        /// The client paths are fixed strings. ClientFaturaPdf carries no id segment, unlike the
        /// admin FaturaPdf path further down.
        /// </summary>
        public const string ClientKampanya = "api/client/magaza/kampanya";
        public const string ClientSiparisListe = "api/client/magaza/siparis/liste";
        public const string ClientSiparisOlustur = "api/client/magaza/siparis/olustur";
        public const string ClientAbonelikListe = "api/client/magaza/abonelik/liste";
        public const string ClientFaturaListe = "api/client/magaza/fatura/liste";
        public const string ClientFaturaPdf = "api/client/magaza/fatura/pdf";
        public const string ClientFavoriToggle = "api/client/magaza/favori/toggle";

        // Client Sepet & Ödeme & Abonelik Kontrol
        public const string ClientSepet = "api/client/magaza/sepet";
        /// <summary>
        /// ClientSepet is a prefix of both ClientSepetKalem and ClientSepetKalemSil, which nest
        /// kalem and kalem/sil beneath it.
        /// </summary>
        public const string ClientSepetKalem = "api/client/magaza/sepet/kalem";
        public const string ClientSepetKalemSil = "api/client/magaza/sepet/kalem/sil";
        public const string ClientSepetTemizle = "api/client/magaza/sepet/temizle";
        public const string ClientSiparisOdemeBaslat = "api/client/magaza/siparis/odeme/baslat";
        public const string ClientAbonelikDuraklat = "api/client/magaza/abonelik/duraklat";
        public const string ClientAbonelikDevam = "api/client/magaza/abonelik/devam";
        public const string ClientAbonelikIptal = "api/client/magaza/abonelik/iptal";

        // Dinamik Rotalar
        public const string AbonelikDurum = "api/magaza-abonelik/{0}/durum";
        /// <summary>
        /// AbonelikDurum and FaturaOdemeDurum reuse the admin Abonelik and Fatura prefixes with the
        /// record id in {0}: string.Format(FaturaOdemeDurum, 8) gives
        /// api/magaza-fatura/8/odeme-durum.
        /// </summary>
        public const string FaturaOdemeDurum = "api/magaza-fatura/{0}/odeme-durum";

        // Export Endpoints
        public const string FaturaPdf = "api/magaza-fatura/{0}/pdf";
        /// <summary>
        /// FaturaPdf targets one Fatura record through {0}, while FaturaExcel and SiparisExcel are
        /// fixed paths with no id.
        /// </summary>
        public const string FaturaExcel = "api/magaza-fatura/excel";
        public const string SiparisExcel = "api/magaza-siparis/excel";
    }

    public static class MakinaArac
    {
        public const string Base = "api/makinaarac";
        public const string ById = "api/makinaarac/{0}";
        public const string Liste = "api/makinaarac/liste";
    }

    public static class RafOmru
    {
        public const string Base = "api/rafomru";
        public const string ById = "api/rafomru/{0}";
        public const string Liste = "api/rafomru/liste";
    }

    /// <summary>
    /// This group has no Base path. Ozet and Liste share the depth of ById, and the four Filtre
    /// paths sit one level deeper under api/recete/filtre/.
    /// </summary>
    public static class Recete
    {
        public const string Ozet = "api/recete/ozet";
        public const string Liste = "api/recete/liste";
        public const string ById = "api/recete/{0}";
        public const string FiltreIller = "api/recete/filtre/iller";
        public const string FiltreFirmalar = "api/recete/filtre/firmalar";
        public const string FiltreSubeler = "api/recete/filtre/subeler";
        public const string FiltreIstemciler = "api/recete/filtre/istemciler";
    }

    public static class ReceteTur
    {
        public const string Base = "api/recetetur";
        public const string ById = "api/recetetur/{0}";
        public const string Liste = "api/recetetur/liste";
    }

    /// <summary>
    /// Every path here is fixed. PatternSil nests under Keys, so Keys is a prefix of it, while the
    /// Temizle paths and CacheDurum sit directly under Base.
    /// </summary>
    public static class RedisYonetim
    {
        public const string Base = "api/redis-yonetim";
        public const string Durum = "api/redis-yonetim/durum";
        public const string BaglantiTest = "api/redis-yonetim/baglanti-test";
        public const string YenidenBaglan = "api/redis-yonetim/yeniden-baglan";
        public const string Keys = "api/redis-yonetim/keys";
        public const string PatternSil = "api/redis-yonetim/keys/pattern-sil";
        public const string TemizlePrefix = "api/redis-yonetim/temizle-prefix";
        public const string TemizleTumu = "api/redis-yonetim/temizle-tumu";
        public const string CacheDurum = "api/redis-yonetim/cache-durum";
    }

    public static class Reklamlar
    {
        public const string Base = "api/reklamlar";
        public const string Liste = "api/reklamlar/liste";
    }

    public static class Sozlesmeler
    {
        public const string Base = "api/sozlesme";
        public const string ById = "api/sozlesme/{0}";
        public const string Liste = "api/sozlesme/liste";
        /// <summary>
        /// Has only {0}. Its path is the shared prefix that VersiyonAktifle and FirmaOnaylar extend
        /// with a {1} segment.
        /// </summary>
        public const string VersiyonYayinla = "api/sozlesme/{0}/versiyon";
        /// <summary>
        /// Two positional slots: string.Format(VersiyonAktifle, 5, 2) gives
        /// api/sozlesme/5/versiyon/2/aktifle. Argument order matters, and swapping the values puts
        /// 2 in the first slot and 5 in the second.
        /// </summary>
        public const string VersiyonAktifle = "api/sozlesme/{0}/versiyon/{1}/aktifle";
        public const string FirmaOnaylar = "api/sozlesme/{0}/versiyon/{1}/onaylar";
        /// <summary>
        /// The three client paths are fixed strings under api/client/sozlesme, with no {0} slot.
        /// </summary>
        public const string ClientListe = "api/client/sozlesme/liste";
        public const string ClientOnayla = "api/client/sozlesme/onayla";
        public const string ClientPdf = "api/client/sozlesme/pdf";
    }

    public static class UrunTur
    {
        public const string Base = "api/uruntur";
        public const string ById = "api/uruntur/{0}";
        public const string Liste = "api/uruntur/liste";
    }

    public static class UserBildirim
    {
        public const string Liste = "api/userbildirim/liste";
        public const string ById = "api/userbildirim/{0}";
        /// <summary>
        /// OkunmaDurumDegistir has no {0}; it is a fixed path beside ById.
        /// </summary>
        public const string OkunmaDurumDegistir = "api/userbildirim/okunmadurum";
    }

    public static class UygulamaGuncelleme
    {
        public const string Base = "api/uygulamaguncelleme";
        public const string ById = "api/uygulamaguncelleme/{0}";
        public const string Liste = "api/uygulamaguncelleme/liste";
        /// <summary>
        /// Upload and Atamalar take the record id in {0}, as in string.Format(Upload, 6) giving
        /// api/uygulamaguncelleme/6/upload, while FirmaAta is fixed.
        /// </summary>
        public const string Upload = "api/uygulamaguncelleme/{0}/upload";
        public const string Atamalar = "api/uygulamaguncelleme/{0}/atamalar";
        public const string FirmaAta = "api/uygulamaguncelleme/firmaata";
    }

    public static class UygulamaYolu
    {
        public const string Base = "api/uygulamayolu";
        public const string ById = "api/uygulamayolu/{0}";
        public const string Liste = "api/uygulamayolu/liste";
    }

    /// <summary>
    /// All nine paths are fixed lower-case strings without separators, so none of them is
    /// formatted.
    /// </summary>
    public static class VademecumHesapYonetimi
    {
        public const string GetHesabiOlmayanlar = "api/vademecumhesapyonetimi/hesabiolmayanlar";
        public const string GetHesabiOlanlar = "api/vademecumhesapyonetimi/hesabiolanlar";
        public const string GetOlusturulamayanlar = "api/vademecumhesapyonetimi/olusturulamayanlar";
        public const string GetHataTipiGruplari = "api/vademecumhesapyonetimi/hatatipigruplari";
        public const string GetIlceler = "api/vademecumhesapyonetimi/ilceler";
        public const string OlusturHesap = "api/vademecumhesapyonetimi/olusturhesap";
        public const string GuncelleFirmaBilgi = "api/vademecumhesapyonetimi/guncellefirmabilgi";
        public const string GetFirmaBilgi = "api/vademecumhesapyonetimi/firmabilgi";
        public const string HataDetay = "api/vademecumhesapyonetimi/hatadetay";
    }

    public static class YaslilardaKullanimTur
    {
        public const string Base = "api/yaslilardakullanimtur";
        public const string ById = "api/yaslilardakullanimtur/{0}";
        public const string Liste = "api/yaslilardakullanimtur/liste";
    }

    public static class YeniDoganKullanimTur
    {
        public const string Base = "api/yenidogankullanimtur";
        public const string ById = "api/yenidogankullanimtur/{0}";
        public const string Liste = "api/yenidogankullanimtur/liste";
    }

    /// <summary>
    /// Together with the two groups above it, this group repeats the Base, ById and Liste shape
    /// with no extra routes.
    /// </summary>
    public static class YetiskinlerdeKullanimTur
    {
        public const string Base = "api/yetiskinlerdekullanimtur";
        public const string ById = "api/yetiskinlerdekullanimtur/{0}";
        public const string Liste = "api/yetiskinlerdekullanimtur/liste";
    }
}
