/*
 * Defines the bodies the client portal sends to the store for browsing, campaigns, orders and
 * payment start, subscriptions, invoices, favourites and the cart. Every one carries
 * IstemciAnahtar marked with BrivetixEncryptField, so the key is the field flagged for encryption
 * while the other fields are plain. Product and order numbers pick the item acted on, and the key
 * defaults to an empty string when omitted.
 */
using BRIVETIX.Shared.Models.Security;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>🇹🇷 Mağaza: firma portalı (Client) sipariş/fatura/abonelik isteklerinin istemci anahtarı da şifreli taşınır. 🇬🇧 Store: the Client portal order/invoice/subscription requests carry an encrypted client key.</summary>
public class ClientMagazaKesfetRequest
{
    public string? Search { get; set; }
    public string? Kategori { get; set; }
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
}

public class ClientMagazaKampanyaRequest
{
    public string? Search { get; set; }
    public string? Filtre { get; set; }
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
}

public class ClientMagazaSiparisListeRequest
{
    public string? Durum { get; set; }
    public DateTime? Baslangic { get; set; }
    public DateTime? Bitis { get; set; }
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
}

public class ClientMagazaAbonelikListeRequest
{
    public string? Search { get; set; }
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
}

public class ClientMagazaFaturaListeRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
}

public class ClientMagazaFaturaIndirRequest
{
    /// <summary>
    /// An invoice can be chosen by its number or by an order number; both fields are nullable here.
    /// </summary>
    public int? MagazaFaturaNo { get; set; }
    public string? SiparisNo { get; set; }
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
}

public class ClientMagazaFavoriToggleRequest
{
    public int MagazaUrunNo { get; set; }
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
}

public class ClientMagazaSiparisOlusturRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    /// <summary>
    /// Teslimat may be null. Kalemler starts empty, so a body without items still yields a list
    /// rather than null.
    /// </summary>
    public ClientMagazaSiparisTeslimatRequest? Teslimat { get; set; }
    public List<ClientMagazaSiparisKalemRequest> Kalemler { get; set; } = [];
    /// <summary>
    /// A body that omits SepetiKoruma gets true.
    /// </summary>
    public bool SepetiKoruma { get; set; } = true;
}

public class ClientMagazaSiparisKalemRequest
{
    public int MagazaUrunNo { get; set; }
    /// <summary>
    /// Miktar has no default here, so an omitted quantity arrives as 0.
    /// </summary>
    public int Miktar { get; set; }
}

public class ClientMagazaSepetRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
}

public class ClientMagazaSepetKalemRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public int MagazaUrunNo { get; set; }
    /// <summary>
    /// Unlike an order item, a cart line defaults to a quantity of one when Miktar is omitted.
    /// </summary>
    public int Miktar { get; set; } = 1;
}

public class ClientMagazaSepetKalemSilRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public int MagazaUrunNo { get; set; }
}

public class ClientMagazaSiparisOdemeBaslatRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public int MagazaSiparisNo { get; set; }
}

/// <summary>
/// Names the subscription by MagazaAbonelikNo; there is no field for the target status.
/// </summary>
public class ClientMagazaAbonelikDurumRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public int MagazaAbonelikNo { get; set; }
}
