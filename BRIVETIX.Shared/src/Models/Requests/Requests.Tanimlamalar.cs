/*
 * Defines the request bodies for definition records, companies, users, application updates and
 * client-side calls. None of the types holds logic, so their behavior comes only from property
 * types, initial values and attributes. Most Create types share Ad, Tarih and Durum, all nullable,
 * so an omitted field stays null instead of taking a default. List requests either derive from a
 * shared base or, for BayiListeRequest, declare their paging fields themselves. Client requests
 * carry IstemciAnahtar, mostly marked BrivetixEncryptField, and the settings types fix their JSON
 * names with JsonPropertyName.
 */
using BRIVETIX.Shared.Models.Security;
using System.Text.Json.Serialization;

namespace BRIVETIX.Shared.Models.Requests
{
    /// <summary>
    /// Declares nothing of its own, so it carries exactly the fields of TanimlamaListeRequestBase
    /// under a distinct type name; the other empty list request classes here work the same way.
    /// </summary>
    public class AtcListeRequest : TanimlamaListeRequestBase
    {
    }

    /// <summary>
    /// Every field is nullable, so a body that omits Kodu, Tarih or Durum leaves them null rather
    /// than an empty string, a minimum date or zero.
    /// </summary>
    public class CreateAtcRequest
    {
        public string? Kodu { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Does not derive from a list base type and declares its paging and sorting fields itself;
    /// Draw, Start and Length are plain ints and bind as 0 when absent.
    /// </summary>
    public class BayiListeRequest
    {
        /// <summary>
        /// Draw has the same name and type as the Draw field on the list responses.
        /// </summary>
        public int Draw { get; set; }
        public int Start { get; set; }
        public int Length { get; set; }
        /// <summary>
        /// Search, SortColumn and SortDirection are free strings with no fixed set of values in
        /// this type, so any column name or direction text binds as sent.
        /// </summary>
        public string? Search { get; set; }
        public string? SortColumn { get; set; }
        public string? SortDirection { get; set; }
    }

    /// <summary>
    /// Inherits all of its fields from PanelContentListeRequestBase rather than
    /// TanimlamaListeRequestBase, adding none.
    /// </summary>
    public class BilgilendirmeListeRequest : PanelContentListeRequestBase
    {
    }

    /// <summary>
    /// Carries contact fields beside Ad, Tarih and Durum; all are nullable strings, so the type
    /// itself enforces no format for Telefon, CepTelefon or EPosta.
    /// </summary>
    public class CreateBayiRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public string? KisiAd { get; set; }
        public string? KisiSoyad { get; set; }
        public string? Telefon { get; set; }
        public string? CepTelefon { get; set; }
        public string? EPosta { get; set; }
    }

    public class CocuklardaKullanimTurTurListeRequest : TanimlamaListeRequestBase
    {
    }

    public class CreateCocuklardaKullanimTurTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Adds the En, Ru, Ar and Bu strings beside Ad; several other Create requests below have the
    /// same four fields.
    /// </summary>
    public class CreateDozajTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    public class CreateDozAsimRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateDozUnutumRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// BaslangicTarih and BitisTarih are separate nullable values, so either end of the range may
    /// be missing.
    /// </summary>
    public class CreateDuyurularRequest
    {
        public int? Bayi { get; set; }
        public int? FirmaNo { get; set; }
        public string? Baslik { get; set; }
        public string? Giris { get; set; }
        public string? Icerik { get; set; }
        public DateTime? BaslangicTarih { get; set; }
        public DateTime? BitisTarih { get; set; }
        public int? Sira { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        /// <summary>
        /// DashboardStory is a plain bool and is false when omitted, while the Story URL fields and
        /// StorySureSn stay null.
        /// </summary>
        public bool DashboardStory { get; set; }
        public string? StoryKapakUrl { get; set; }
        public string? StoryGorselUrl { get; set; }
        public string? StoryLinkUrl { get; set; }
        /// <summary>
        /// StorySureSn is a double, so fractional values bind as sent.
        /// </summary>
        public double? StorySureSn { get; set; }
    }

    public class CreateEmzirenKullanimTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateFarmasotikSekilRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// BasTarih and BitisTarih are independent nullable dates, held apart from the separate Tarih
    /// field.
    /// </summary>
    public class CreateFirmaLisansRequest
    {
        public int? FirmaNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? BasTarih { get; set; }
        public DateTime? BitisTarih { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateFirmaRequest
    {
        public int? Bayi { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public string? KisiAd { get; set; }
        public string? KisiSoyad { get; set; }
        public string? Telefon { get; set; }
        public string? CepTelefon { get; set; }
        public string? EPosta { get; set; }
        public string? VergiDairesi { get; set; }
        public string? VergiNumarasi { get; set; }
        public int? Ilce { get; set; }
        public string? Adres { get; set; }
        public int? Il { get; set; }
        /// <summary>
        /// The three bool flags have different defaults: this one and
        /// NormalEldenSatisBarkodTakipAktif are false unless sent, while
        /// EldenSatisVademecumVeriGonderebilir starts true, so a body that omits it binds as true.
        /// </summary>
        public bool EldenSatisVeriGonderebilir { get; set; }
        public bool NormalEldenSatisBarkodTakipAktif { get; set; }
        public bool EldenSatisVademecumVeriGonderebilir { get; set; } = true;
    }

    public class CreateFirmaSubeRequest
    {
        public int? FirmaNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public string? KisiAd { get; set; }
        public string? KisiSoyad { get; set; }
        /// <summary>
        /// SabitIp and Gln are plain nullable strings; the type does no parsing of either.
        /// </summary>
        public string? SabitIp { get; set; }
        public string? Telefon { get; set; }
        public string? CepTelefon { get; set; }
        public string? EPosta { get; set; }
        public string? Adres { get; set; }
        public int? Il { get; set; }
        public int? Ilce { get; set; }
        public string? Gln { get; set; }
    }

    public class CreateGebelikKullanimTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateHazirlamaRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    /// <summary>
    /// This request and every other Create request below that has IlacNo share Ad, Tarih, Durum and
    /// a nullable int Sira with it.
    /// </summary>
    public class CreateIlacBesinEtkilesimiRequest
    {
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
    }

    public class CreateIlacFirmaRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Refers to a product through the Barkod string and has no IlacNo field; Tur is a nullable
    /// short and FirmaNo a nullable int.
    /// </summary>
    public class CreateIlacFirmaTavsiyeRequest
    {
        public string? Barkod { get; set; }
        public short? Tur { get; set; }
        public string? Bilgi { get; set; }
        public int? FirmaNo { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateIlacIlacEtkilesimiRequest
    {
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
    }

    public class CreateIlacKesinlikleKullanilmamaRequest
    {
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
    }

    /// <summary>
    /// Adds En, Ru, Ar and Bu to the shared IlacNo, Ad, Tarih, Durum and Sira fields;
    /// CreateIlacKullanimSekilRequest, CreateIlacSaklamaKosullariRequest and
    /// CreateIlacUyariOnlemRequest have the same shape.
    /// </summary>
    public class CreateIlacKullanimAmacRequest
    {
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    public class CreateIlacKullanimSekilRequest
    {
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    /// <summary>
    /// Holds most of its references as nullable ints, namely the fields ending in No plus
    /// UygulamaYolu, so any of them may be left null; SgkOdeme and the fields from AcTok through
    /// Gece are nullable shorts.
    /// </summary>
    public class CreateIlacRequest
    {
        public string? Ad { get; set; }
        public string? QrCode { get; set; }
        public string? Barkod { get; set; }
        public int? AtcNo { get; set; }
        public int? IlacFirmaNo { get; set; }
        public int? ReceteTurNo { get; set; }
        public short? SgkOdeme { get; set; }
        public int? UrunTurNo { get; set; }
        public int? FarmasotikSekilNo { get; set; }
        public int? DozajTurNo { get; set; }
        public int? HazirlamaNo { get; set; }
        public int? YenidoganKullanimNo { get; set; }
        public int? CocuklardaKullanimNo { get; set; }
        public int? YetiskinlerdeKullanimNo { get; set; }
        public int? YaslilardaKullanimNo { get; set; }
        public int? GebelikKullanimTurNo { get; set; }
        public int? EmzirenKullanimTurNo { get; set; }
        public short? AcTok { get; set; }
        public short? Tok { get; set; }
        public short? Ac { get; set; }
        public short? Sabah { get; set; }
        public short? Oglen { get; set; }
        public short? Aksam { get; set; }
        public short? Gece { get; set; }
        public int? UygulamaYolu { get; set; }
        public int? MakinaAracNo { get; set; }
        public int? DozAsimNo { get; set; }
        public int? DozUnutumNo { get; set; }
        public int? RafOmruNo { get; set; }
        public string? Bilgi { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateIlacSaklamaKosullariRequest
    {
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    public class CreateIlacUyariOnlemRequest
    {
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public int? Sira { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    public class CreateIlacYanEtkiRequest
    {
        public int? IlacNo { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        /// <summary>
        /// Durum here is a non-nullable short, unlike in the other Create requests, so a body that
        /// omits it binds as 0 rather than null.
        /// </summary>
        public short Durum { get; set; }
        public int? Sira { get; set; }
    }

    public class CreateIstemciRequest
    {
        public int? FirmaSubeNo { get; set; }
        /// <summary>
        /// Anahtar is a nullable string with no BrivetixEncryptField attribute, unlike the
        /// IstemciAnahtar fields of the client requests below.
        /// </summary>
        public string? Anahtar { get; set; }
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateKullanimTurRequest
    {
        public string? Ad { get; set; }
        /// <summary>
        /// TurKodu and Tur are both free strings alongside Ad, and nothing in the type ties their
        /// values together.
        /// </summary>
        public string? TurKodu { get; set; }
        public string? Tur { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateMakinaAracRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateRafOmruRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateReceteTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Has the same Bayi, FirmaNo, Baslik, Giris, date range, Sira, Tarih and Durum fields as
    /// CreateDuyurularRequest, with Resim and Link strings in place of Icerik and the Story fields.
    /// </summary>
    public class CreateReklamlarRequest
    {
        public int? Bayi { get; set; }
        public int? FirmaNo { get; set; }
        public string? Baslik { get; set; }
        public string? Giris { get; set; }
        public string? Resim { get; set; }
        public string? Link { get; set; }
        public DateTime? BaslangicTarih { get; set; }
        public DateTime? BitisTarih { get; set; }
        public int? Sira { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateUrunTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    /// <summary>
    /// Username, Email and Password start as empty strings, so an omitted value binds as empty
    /// rather than null; IsActive starts true and RoleIds starts as an empty list, so code can add
    /// to it without a null check.
    /// </summary>
    public class CreateUserRequest
    {
        public string Username { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public bool IsActive { get; set; } = true;
        public List<int> RoleIds { get; set; } = new();
    }

    public class CopyUserPermissionsRequest
    {
        /// <summary>
        /// SourceUserId is a plain int and binds as 0 when omitted.
        /// </summary>
        public int SourceUserId { get; set; }
        /// <summary>
        /// Mode starts as "Merge", so an omitted Mode binds as Merge; being a free string, the type
        /// itself does not restrict other values.
        /// </summary>
        public string Mode { get; set; } = "Merge";
    }

    public class CreateUygulamaGuncellemeRequest
    {
        /// <summary>
        /// Surum, Kanal and Platform are non-nullable but initialised with null!, which only
        /// silences the compiler's nullable warning; an instance built without them still holds
        /// null in these fields.
        /// </summary>
        public string Surum { get; set; } = null!;
        public string Kanal { get; set; } = null!;
        public string Platform { get; set; } = null!;
        public string? Arch { get; set; }
        public string? Aciklama { get; set; }
        public string? DegisiklikGunlugu { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateUygulamaYoluRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
        public string? En { get; set; }
        public string? Ru { get; set; }
        public string? Ar { get; set; }
        public string? Bu { get; set; }
    }

    public class CreateYaslilardaKullanimTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateYeniDoganKullanimTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class CreateYetiskinlerdeKullanimTurRequest
    {
        public string? Ad { get; set; }
        public DateTime? Tarih { get; set; }
        public short? Durum { get; set; }
    }

    public class AyarDegerItem
    {
        /// <summary>
        /// JsonPropertyName fixes the wire names as systemAd and deger whatever naming policy the
        /// serializer uses; SystemAd starts empty while Deger may be null.
        /// </summary>
        [JsonPropertyName("systemAd")]
        public string SystemAd { get; set; } = string.Empty;

        [JsonPropertyName("deger")]
        public string? Deger { get; set; }
    }

    /// <summary>
    /// Groups device data, the client key and a settings payload; Ayarlar starts as a new
    /// SaveAyarDegerleriRequest, so it is not null when the JSON omits it, while CihazBilgisi stays
    /// null.
    /// </summary>
    public class ClientAyarRequest
    {
        [JsonPropertyName("cihazBilgisi")]
        public CihazBilgisiDto? CihazBilgisi { get; set; }

        /// <summary>
        /// This IstemciAnahtar has no BrivetixEncryptField attribute, unlike those in the Client
        /// requests further down.
        /// </summary>
        [JsonPropertyName("istemciAnahtar")]
        public string IstemciAnahtar { get; set; } = string.Empty;

        [JsonPropertyName("ayarlar")]
        public SaveAyarDegerleriRequest Ayarlar { get; set; } = new();
    }

    /// <summary>
    /// Has no JsonPropertyName attributes, so its property names on the wire follow the
    /// serializer's configured naming policy, unlike those of the enclosing ClientAyarRequest.
    /// </summary>
    public class CihazBilgisiDto
    {
        public string? IsletimSistemi { get; set; }
        public string? IsletimSistemiSurum { get; set; }
        public string? UygulamaSurum { get; set; }
        public string? MakineAdi { get; set; }
        public string? KullaniciAdi { get; set; }
        public int? IslemciSayisi { get; set; }
        public string? RamBilgisi { get; set; }
        public string? EkranKarti { get; set; }
        public string? NetSurum { get; set; }
    }

    public class CreateBilgilendirmeRequest
    {
        /// <summary>
        /// Kapsam and Tur are enums from BRIVETIX.Shared.Bilgilendirme, so when omitted they take
        /// the enum's zero value.
        /// </summary>
        public BRIVETIX.Shared.Bilgilendirme.BilgilendirmeKapsam Kapsam { get; set; }

        /// <summary>
        /// FirmaNo and IstemciNo are single nullable ints, while FirmaNolar and IstemciNolar start
        /// as empty lists, so both forms can be present in one body.
        /// </summary>
        public int? FirmaNo { get; set; }

        public int? IstemciNo { get; set; }

        public List<int> FirmaNolar { get; set; } = new();

        public List<int> IstemciNolar { get; set; } = new();

        public string? Baslik { get; set; }
        public string? Ozet { get; set; }
        public string? Icerik { get; set; }

        public BRIVETIX.Shared.Bilgilendirme.BilgilendirmeTur Tur { get; set; }

        public DateTime? BaslangicTarih { get; set; }
        public DateTime? BitisTarih { get; set; }

        /// <summary>
        /// Sira is a non-nullable int that binds as 0 when omitted, and Aktif starts true, so an
        /// omitted Aktif binds as true.
        /// </summary>
        public int Sira { get; set; }

        public bool Aktif { get; set; } = true;
    }

    public class ClientBilgilendirmeOkunduRequest
    {
        /// <summary>
        /// IstemciAnahtar here is nullable and has no BrivetixEncryptField attribute, unlike the
        /// Client requests that follow.
        /// </summary>
        public string? IstemciAnahtar { get; set; }
    }

    /// <summary>
    /// Each Client request from here to the end marks IstemciAnahtar with BrivetixEncryptField and
    /// starts it as an empty string, so an omitted key binds as empty rather than null.
    /// </summary>
    public class ClientDuyuruStoriesRequest
    {
        [BrivetixEncryptField]
        public string IstemciAnahtar { get; set; } = string.Empty;
    }

    public class ClientLisansPaketlerRequest
    {
        [BrivetixEncryptField]
        public string IstemciAnahtar { get; set; } = string.Empty;
    }

    public class ClientFirsatListeRequest
    {
        [BrivetixEncryptField]
        public string IstemciAnahtar { get; set; } = string.Empty;

        public string? Search { get; set; }
        public string? Kategori { get; set; }
        /// <summary>
        /// Page starts at 1 and PageSize at 50, so a body that omits them binds those values; the
        /// type sets no lower or upper limit on either.
        /// </summary>
        public int Page { get; set; } = 1;
        public int PageSize { get; set; } = 50;
    }

    public class ClientFirsatDetayRequest
    {
        [BrivetixEncryptField]
        public string IstemciAnahtar { get; set; } = string.Empty;

        public int FirsatNo { get; set; }
    }

    public class ClientFirsatOlayRequest
    {
        [BrivetixEncryptField]
        public string IstemciAnahtar { get; set; } = string.Empty;

        public int FirsatNo { get; set; }
        /// <summary>
        /// OlayTipi is a free string that starts empty, and the type accepts any value for it.
        /// </summary>
        public string OlayTipi { get; set; } = string.Empty;
    }

    public class ClientEgitimVideoListeRequest
    {
        [BrivetixEncryptField]
        public string IstemciAnahtar { get; set; } = string.Empty;
    }

    public class ClientEgitimVideoIzlemeRequest
    {
        [BrivetixEncryptField]
        public string IstemciAnahtar { get; set; } = string.Empty;

        public int EgitimVideoNo { get; set; }
        /// <summary>
        /// Durum is a non-nullable byte that binds as 0 when omitted, while IzlemeYuzde is a
        /// nullable byte that can be left out; as bytes both hold only 0 to 255, and a larger JSON
        /// number fails to bind.
        /// </summary>
        public byte Durum { get; set; }
        public byte? IzlemeYuzde { get; set; }
    }

    public class ClientLisansSiparisOlusturRequest
    {
        [BrivetixEncryptField]
        public string IstemciAnahtar { get; set; } = string.Empty;

        /// <summary>
        /// PaketNo is a plain int, so an omitted value binds as 0.
        /// </summary>
        public int PaketNo { get; set; }
    }
}
