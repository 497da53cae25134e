namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Sync sonrası istemci ayar varsayılan toplu üretim sonucu.</summary>
public class SyncAyarDefaultsResponse
{
    public int IstemciNo { get; set; }

    public int EklenenIstemciAyar { get; set; }

    public int EklenenFirmaAyar { get; set; }

    public bool FirmaBagli { get; set; }
}
