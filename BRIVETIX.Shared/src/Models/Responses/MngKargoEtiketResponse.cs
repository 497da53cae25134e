/*
 * Carries one order's ZPL shipping label with its reference, optional barcode and tracking number,
 * and a file name initialized from ic.iu.FB.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>MNG Dispatch ZPL etiketi.</summary>
public class MngKargoEtiketResponse
{
    public int SiparisNo { get; set; }
    public string ReferenceId { get; set; } = string.Empty;
    public string Zpl { get; set; } = string.Empty;
    public string? Barkod { get; set; }
    public string? TakipNo { get; set; }
    public string FileName { get; set; } = ic.iu.FB();
}
