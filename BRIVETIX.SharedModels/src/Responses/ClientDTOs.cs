/*
 * Response shapes returned to a client: an approval result and a recommendation list. Each
 * ClientVademecumOneriItemDto names a campaign. It may also carry a source product, a product
 * recommendation and a message recommendation, and any of these may be null.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientSozlesmeOnaylaResponse
{
    public DateTime OnayTarihi { get; set; }
    public bool ZatenOnayli { get; set; }
}

public class ClientVademecumOneriResponse
{
    public string? Diagnostics { get; set; }
    /// <summary>
    /// Starts as the shared empty array rather than null, so the list can be enumerated without a
    /// null check unless it is replaced with null.
    /// </summary>
    public IReadOnlyList<ClientVademecumOneriItemDto> Items { get; set; } = Array.Empty<ClientVademecumOneriItemDto>();
}

public class ClientVademecumOneriItemDto
{
    public int CampaignId { get; set; }
    public string CampaignName { get; set; } = string.Empty;
    public int CampaignTypeId { get; set; }
    public string CampaignTypeName { get; set; } = string.Empty;
    public ClientVademecumProductDto? SourceProduct { get; set; }
    public ClientVademecumProductRecommendationDto? ProductRecommendation { get; set; }
    public ClientVademecumMessageRecommendationDto? MessageRecommendation { get; set; }
}

public class ClientVademecumProductRecommendationDto
{
    public string Info { get; set; } = string.Empty;
    public ClientVademecumProductDto? Product { get; set; }
    public string? TextColor { get; set; }
    public string? BackgroundColor { get; set; }
}

/// <summary>
/// Has the same Info and colour fields as the product recommendation, but no product.
/// </summary>
public class ClientVademecumMessageRecommendationDto
{
    public string Info { get; set; } = string.Empty;
    public string? TextColor { get; set; }
    public string? BackgroundColor { get; set; }
}
