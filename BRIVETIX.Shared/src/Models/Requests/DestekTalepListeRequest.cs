/*
 * Holds the paged support-request list query, ten rows by default, with optional status, type,
 * priority and firm filters, and the bodies for replying to a request or changing its status.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class DestekTalepListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    public int Length { get; set; } = 10;
    public string? Search { get; set; }
    public string? SortColumn { get; set; }
    public string? SortDirection { get; set; }
    public string? Durum { get; set; }
    public string? TalepTuru { get; set; }
    public string? Oncelik { get; set; }
    public int? FirmaNo { get; set; }
}

public class DestekTalepYanitlaRequest
{
    public string Icerik { get; set; } = string.Empty;

    public bool CozumOnerisi { get; set; }
}

public class DestekTalepDurumRequest
{
    public string Durum { get; set; } = string.Empty;

    public string? Aciklama { get; set; }
}
