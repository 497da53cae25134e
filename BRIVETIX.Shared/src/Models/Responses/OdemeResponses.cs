/*
 * Response shapes for the settings form, announcements (Bilgilendirme), dealers (Bayi) and Atc
 * records. They are plain property bags with no behavior. Collection properties start as empty
 * lists or arrays, so a response that was never filled still serializes with empty collections
 * rather than null. The three paged list responses share one shape: a Draw value, two record
 * counts and a read-only Data page.
 */
using System.ComponentModel.DataAnnotations;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// One editable setting row. Deger is the current value and VarsayilanDeger the default.
/// HasStoredValue says separately whether a value was stored, because a null Deger cannot show that
/// on its own.
/// </summary>
public class AyarFormItemResponse
{
    public string SystemAd { get; set; } = string.Empty;
    public string? Deger { get; set; }
    public string? VarsayilanDeger { get; set; }
    public string GorunenAd { get; set; }
    public string Grup { get; set; }
    public GenelAyar.GenelAyarTur Tur { get; set; }
    public string Aciklama { get; set; }
    public bool PaneldeGoster { get; set; } = true;
    public int Sira { get; set; }
    public UygulamaAyar.UygulamaAyarKapsam Kapsam { get; set; }
    public bool HasStoredValue { get; set; }
    public IReadOnlyList<GenelAyar.GenelAyarSecenekItem> Secenekler { get; set; } = Array.Empty<GenelAyar.GenelAyarSecenekItem>();
    /// <summary>
    /// PaneldeGoster and CanEdit both default to true, so a row is shown and editable unless the
    /// producer turns either flag off.
    /// </summary>
    public bool CanEdit { get; set; } = true;
}

/// <summary>
/// Holds one scope's settings form: Kapsam, the optional FirmaNo, FirmaSubeNo and IstemciNo with
/// their names, and the rows in Items. Items starts as an empty mutable list.
/// </summary>
public class AyarListeResponse
{
    public UygulamaAyar.UygulamaAyarKapsam Kapsam { get; set; }
    public int? FirmaNo { get; set; }
    public int? FirmaSubeNo { get; set; }
    public int? IstemciNo { get; set; }
    public string? FirmaAd { get; set; }
    public string? IstemciAd { get; set; }
    public string? Anahtar { get; set; }
    public DateTime? SonGuncelleme { get; set; }
    public IList<AyarFormItemResponse> Items { get; set; } = new List<AyarFormItemResponse>();
}

/// <summary>
/// List rows carry KapsamLabel and TurLabel text next to their enum values, so a client can display
/// them without its own mapping. Both labels default to empty strings.
/// </summary>
public class BilgilendirmeListItemResponse
{
    public int No { get; set; }
    public Bilgilendirme.BilgilendirmeKapsam Kapsam { get; set; }
    public string KapsamLabel { get; set; } = string.Empty;
    public int? FirmaNo { get; set; }
    public int? IstemciNo { get; set; }
    public string Baslik { get; set; } = string.Empty;
    public string? Ozet { get; set; }
    public BRIVETIX.Shared.Bilgilendirme.BilgilendirmeTur Tur { get; set; }
    public string TurLabel { get; set; } = string.Empty;
    public DateTime? BaslangicTarih { get; set; }
    public DateTime? BitisTarih { get; set; }
    public bool Aktif { get; set; }
    public int Sira { get; set; }
    public DateTime OlusturmaTarihi { get; set; }
}

/// <summary>
/// The detail shape adds the full Icerik, resolved names and the selection lists. FirmaNolar and
/// IstemciNolar hold chosen numbers, while FirmaSecimleri and IstemciSecimleri hold lookup items;
/// all four start empty.
/// </summary>
public class BilgilendirmeDetailResponse
{
    public int No { get; set; }
    public Bilgilendirme.BilgilendirmeKapsam Kapsam { get; set; }
    public int? FirmaNo { get; set; }
    public string? FirmaAd { get; set; }
    public int? IstemciNo { get; set; }
    public string? IstemciAd { get; set; }
    public string Baslik { get; set; } = string.Empty;
    public string? Ozet { get; set; }
    public string Icerik { get; set; } = string.Empty;
    public BRIVETIX.Shared.Bilgilendirme.BilgilendirmeTur Tur { get; set; }
    public DateTime? BaslangicTarih { get; set; }
    public DateTime? BitisTarih { get; set; }
    public bool Aktif { get; set; }
    public int Sira { get; set; }
    public List<int> FirmaNolar { get; set; } = new();
    public List<int> IstemciNolar { get; set; } = new();
    public List<SelectLookupItemResponse> FirmaSecimleri { get; set; } = new();
    public List<SelectLookupItemResponse> IstemciSecimleri { get; set; } = new();
    public DateTime OlusturmaTarihi { get; set; }
    public DateTime? GuncellemeTarihi { get; set; }
}

/// <summary>
/// Draw and both record counts travel with the page as plain integers. Data is read-only and starts
/// as an empty array.
/// </summary>
public class BilgilendirmeListeResponse
{
    public int Draw { get; set; }
    public int RecordsTotal { get; set; }
    public int RecordsFiltered { get; set; }
    public IReadOnlyList<BilgilendirmeListItemResponse> Data { get; set; } = Array.Empty<BilgilendirmeListItemResponse>();
}

public class ClientBilgilendirmeItemResponse
{
    public int No { get; set; }
    public Bilgilendirme.BilgilendirmeKapsam Kapsam { get; set; }
    public string KapsamLabel { get; set; } = string.Empty;
    public string Baslik { get; set; } = string.Empty;
    public string? Ozet { get; set; }
    public string Icerik { get; set; } = string.Empty;
    public BRIVETIX.Shared.Bilgilendirme.BilgilendirmeTur Tur { get; set; }
    public string TurLabel { get; set; } = string.Empty;
    public DateTime OlusturmaTarihi { get; set; }
    public bool Okundu { get; set; }
}

/// <summary>
/// OkunmamisSayisi is set on its own and is not computed from the Okundu flags in Items, so whoever
/// fills the response must keep the two in agreement.
/// </summary>
public class ClientBilgilendirmeListeResponse
{
    public int OkunmamisSayisi { get; set; }
    public IReadOnlyList<ClientBilgilendirmeItemResponse> Items { get; set; } = Array.Empty<ClientBilgilendirmeItemResponse>();
}

public class ClientDuyuruStoriesResponse
{
    public List<ClientDashboardStoryItem> Items { get; set; } = new();
}

public class ClientEgitimVideoListeResponse
{
    public List<ClientEgitimVideoItemResponse> Items { get; set; } = new();
}

/// <summary>
/// List rows keep only the name, the contact name and the mobile phone. BayiDetailResponse adds
/// Durum, Telefon and EPosta.
/// </summary>
public class BayiListItemResponse
{
    public int No { get; set; }
    public string Ad { get; set; } = string.Empty;
    public string? KisiAd { get; set; }
    public string? KisiSoyad { get; set; }
    public string? CepTelefon { get; set; }
    public DateTime? Tarih { get; set; }
}

public class BayiDetailResponse
{
    public int No { get; set; }
    public string Ad { get; set; } = string.Empty;
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
    public string? KisiAd { get; set; }
    public string? KisiSoyad { get; set; }
    public string? Telefon { get; set; }
    public string? CepTelefon { get; set; }
    public string? EPosta { get; set; }
}

/// <summary>
/// Same paging shape as BilgilendirmeListeResponse, with BayiListItemResponse rows.
/// </summary>
public class BayiListeResponse
{
    public int Draw { get; set; }
    public int RecordsTotal { get; set; }
    public int RecordsFiltered { get; set; }
    public IReadOnlyList<BayiListItemResponse> Data { get; set; } = Array.Empty<BayiListItemResponse>();
}

public class AtcListItemResponse
{
    public int No { get; set; }
    public string? Kodu { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
}

/// <summary>
/// The detail shape adds only the nullable Durum to the list row's fields. Kodu and Ad stay
/// nullable here too.
/// </summary>
public class AtcDetailResponse
{
    public int No { get; set; }
    public string? Kodu { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
}

public class AtcListeResponse
{
    public int Draw { get; set; }
    public int RecordsTotal { get; set; }
    public int RecordsFiltered { get; set; }
    public IReadOnlyList<AtcListItemResponse> Data { get; set; } = Array.Empty<AtcListItemResponse>();
}
