/*
 * Holds three bool switches plus three nullable settings. Nothing here checks that
 * ReceteBeklemeMinSn is at most ReceteBeklemeMaxSn, and either value may be null.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientFirmaVeriGonderimResponse
{
    public bool VeriGonderebilir { get; set; }
    public bool EldenSatisVeriGonderebilir { get; set; }
    public bool CokmeRaporuGonder { get; set; }
    public DateTime? ReceteTarihFiltresi { get; set; }
    public int? ReceteBeklemeMinSn { get; set; }
    public int? ReceteBeklemeMaxSn { get; set; }
}
