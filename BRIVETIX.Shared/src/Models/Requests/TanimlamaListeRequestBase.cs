namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Search and filters shared by the Tanimlamalar list requests.
/// </summary>
public class TanimlamaListeRequestBase
{
    public string? Search { get; set; }
    public PanelListeFilters Filters { get; set; } = new();
}
