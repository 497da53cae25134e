namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Search and filters shared by the panel content (announcement) list requests.
/// </summary>
public class PanelContentListeRequestBase
{
    public string? Search { get; set; }
    public PanelListeFilters Filters { get; set; } = new();
}
