/*
 * Assigns one application update to many firms in a single request, with a mandatory flag and an
 * optional date window per firm.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class FirmaGuncellemeAtamaRequest
{
    public int UygulamaGuncellemeNo { get; set; }
    public List<FirmaGuncellemeAtamaItem> Firmalar { get; set; } = new();
}

public class FirmaGuncellemeAtamaItem
{
    public int FirmaNo { get; set; }
    public bool Zorunlu { get; set; }

    public DateTime? BaslangicTarih { get; set; }

    public DateTime? BitisTarih { get; set; }
}
