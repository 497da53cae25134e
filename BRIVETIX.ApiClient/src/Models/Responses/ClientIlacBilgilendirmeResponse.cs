/*
 * Carries fifteen nullable text sections followed by eight row lists made of
 * ClientIlacBilgilendirmeSatirDto entries. Every list starts empty. Nothing in this type keeps a
 * text section and its row list in step, and several text sections, such as
 * KesinlikleKullanilmama, have no row list at all.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacBilgilendirmeResponse
{
    /// <summary>
    /// The text fields are null when no value has been set, which is the same state as a section
    /// with no text.
    /// </summary>
    public string? IlacAd { get; set; }
    public string? Form { get; set; }
    public string? UyariOnlem { get; set; }
    public string? YanEtki { get; set; }
    public string? GebelikteKullanim { get; set; }
    public string? KesinlikleKullanilmama { get; set; }
    public string? SaklamaKosullari { get; set; }
    public string? IlacIlacEtkilesimi { get; set; }
    public string? IlacBesinEtkilesimi { get; set; }
    public string? DozUnutulmasi { get; set; }
    public string? EmzirenlerdeKullanim { get; set; }
    public string? MakinaAracKullanimi { get; set; }
    public string? DozAsimi { get; set; }
    public string? RafOmru { get; set; }
    public string? Hazirlama { get; set; }
    /// <summary>
    /// Each list is non-null by default, so a reader can iterate it without a null check unless
    /// something assigns null.
    /// </summary>
    public List<ClientIlacBilgilendirmeSatirDto> UyariOnlemSatirlari { get; set; } = new();
    public List<ClientIlacBilgilendirmeSatirDto> YanEtkiSatirlari { get; set; } = new();
    public List<ClientIlacBilgilendirmeSatirDto> GebelikSatirlari { get; set; } = new();
    public List<ClientIlacBilgilendirmeSatirDto> SaklamaSatirlari { get; set; } = new();
    public List<ClientIlacBilgilendirmeSatirDto> EtkilesimSatirlari { get; set; } = new();
    public List<ClientIlacBilgilendirmeSatirDto> DozSatirlari { get; set; } = new();
    public List<ClientIlacBilgilendirmeSatirDto> RafOmruSatirlari { get; set; } = new();
    public List<ClientIlacBilgilendirmeSatirDto> HazirlamaSatirlari { get; set; } = new();
}
