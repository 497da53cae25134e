/*
 * Holds the admin-side store bodies: paged lists for products, orders, slides, subscriptions and
 * invoices, status updates, and save models for products with media, slides with buttons and the
 * store settings. Save requests use a nullable No to tell a new record from an edit. Child
 * collections start empty, so a product or slide can be saved with no media or buttons. Defaults
 * for stock state, media type and slide channel come from MagazaConstants.
 */
using BRIVETIX.Shared.Models.Constants;
using BRIVETIX.Shared.Models.Responses;
namespace BRIVETIX.Shared.Models.Requests;

public class UpdateMagazaFaturaOdemeDurumRequest
{
    public string OdemeDurumu { get; set; } = string.Empty;
}

public class UpdateMagazaAbonelikDurumRequest
{
    public string Durum { get; set; } = string.Empty;
}

public class MagazaUrunListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    public int Length { get; set; } = 10;
    public string? Search { get; set; }
    public string? SortColumn { get; set; }
    public string? SortDirection { get; set; }
    public int? KategoriNo { get; set; }
    public bool? Yayinda { get; set; }
    public string? StokDurumu { get; set; }
    /// <summary>
    /// SadeceKampanya is nullable, so leaving it null sets no campaign filter.
    /// </summary>
    public bool? SadeceKampanya { get; set; }
}

public class SaveMagazaUrunRequest
{
    /// <summary>🇹🇷 Null = yeni ürün, değer = düzenleme 🇬🇧 Null = new product, value = edit</summary>
    public int? No { get; set; }

    public string Kod { get; set; } = string.Empty;

    public string Ad { get; set; } = string.Empty;

    public string? Aciklama { get; set; }
    public int MagazaKategoriNo { get; set; }

    public decimal Fiyat { get; set; }

    public decimal ListeFiyati { get; set; }

    public string Etiket { get; set; } = string.Empty;

    public string? GorselYolu { get; set; }

    public int StokAdet { get; set; }

    /// <summary>
    /// A product whose body omits StokDurumu gets MagazaConstants.StokDurum.Stokta.
    /// </summary>
    public string StokDurumu { get; set; } = MagazaConstants.StokDurum.Stokta;

    public bool Dijital { get; set; }
    public bool Paket { get; set; }

    /// <summary>
    /// Uyumlu and Yayinda both default to true, so omitting them leaves the product marked
    /// compatible and published.
    /// </summary>
    public bool Uyumlu { get; set; } = true;
    public bool Yayinda { get; set; } = true;

    public DateTime? KampanyaBitis { get; set; }

    public int Sira { get; set; }

    /// <summary>
    /// Medyalar starts as an empty list, so a product can be saved without media.
    /// </summary>
    public List<SaveMagazaUrunMedyaRequest> Medyalar { get; set; } = [];
}

public class SaveMagazaUrunMedyaRequest
{
    /// <summary>
    /// Media whose body omits Tip gets MagazaConstants.MedyaTip.Gorsel.
    /// </summary>
    public string Tip { get; set; } = MagazaConstants.MedyaTip.Gorsel;

    public string DosyaYolu { get; set; } = string.Empty;

    public bool AnaMedya { get; set; }
    public int Sira { get; set; }

    public string? Baslik { get; set; }
}

public class MagazaSiparisListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    public int Length { get; set; } = 10;
    public string? Search { get; set; }
    public string? Durum { get; set; }
    public DateTime? Baslangic { get; set; }
    public DateTime? Bitis { get; set; }
}

public class UpdateMagazaSiparisDurumRequest
{
    public string Durum { get; set; } = string.Empty;

    /// <summary>
    /// KargoFirma and KargoTakipNo are optional, so a status change does not have to carry shipping
    /// data.
    /// </summary>
    public string? KargoFirma { get; set; }

    public string? KargoTakipNo { get; set; }
}

public class MagazaSlaytListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    public int Length { get; set; } = 10;
    public string? Search { get; set; }
    public string? Kanal { get; set; }
}

public class SaveMagazaSlaytRequest
{
    /// <summary>🇹🇷 Null = yeni slayt, değer = düzenleme 🇬🇧 Null = new slide, value = edit</summary>
    public int? No { get; set; }

    /// <summary>
    /// A slide whose body omits Kanal gets MagazaConstants.SlaytKanal.Magaza.
    /// </summary>
    public string Kanal { get; set; } = MagazaConstants.SlaytKanal.Magaza;

    public string? Baslik { get; set; }

    public string? Aciklama { get; set; }

    public string? BadgeMetin { get; set; }

    public string? GorselYolu { get; set; }

    public int Sira { get; set; }
    /// <summary>
    /// Aktif defaults to true, so a slide is active unless the body sets it false.
    /// </summary>
    public bool Aktif { get; set; } = true;

    /// <summary>
    /// Butonlar starts empty, so a slide can be saved with no buttons.
    /// </summary>
    public List<SaveMagazaSlaytButonRequest> Butonlar { get; set; } = [];
}

public class SaveMagazaSlaytButonRequest
{
    public string Metin { get; set; } = string.Empty;

    public string? AksiyonTip { get; set; }

    public string? AksiyonDeger { get; set; }

    public int Sira { get; set; }
}

public class MagazaAbonelikListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    public int Length { get; set; } = 10;
    public string? Search { get; set; }
    public string? Durum { get; set; }
}

public class MagazaFaturaListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    public int Length { get; set; } = 10;
    public string? Search { get; set; }
    public string? Tip { get; set; }
    public string? OdemeDurumu { get; set; }
}

public class SaveMagazaAyarRequest
{
    /// <summary>
    /// Sayfa starts as a new MagazaSayfaAyarDto, so a body that omits it still has a page section.
    /// </summary>
    public MagazaSayfaAyarDto Sayfa { get; set; } = new();

    public decimal KargoUcreti { get; set; }

    /// <summary>
    /// Defaults to 1000m when omitted, while KargoUcreti defaults to 0.
    /// </summary>
    public decimal UcretsizKargoEsigi { get; set; } = 1000m;

    /// <summary>
    /// Defaults to 14 when the body omits it.
    /// </summary>
    public int KampanyaYakinGun { get; set; } = 14;
    public string KargoFirmalari { get; set; } = string.Empty;
    /// <summary>
    /// Three numbered Baslik/Alt pairs, 1 to 3, each default to an empty string.
    /// </summary>
    public string Guven1Baslik { get; set; } = string.Empty;
    public string Guven1Alt { get; set; } = string.Empty;
    public string Guven2Baslik { get; set; } = string.Empty;
    public string Guven2Alt { get; set; } = string.Empty;
    public string Guven3Baslik { get; set; } = string.Empty;
    public string Guven3Alt { get; set; } = string.Empty;
}
