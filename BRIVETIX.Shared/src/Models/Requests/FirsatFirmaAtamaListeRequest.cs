/*
 * Pages the firm list used for offer assignment, with 25 rows and the all-records quick filter by
 * default.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class FirsatFirmaAtamaListeRequest
{
    public int Start { get; set; }

    public string? Search { get; set; }

    public int Length { get; set; } = 25;

    public string QuickFilter { get; set; } = BRIVETIX.Shared.Constants.BrivetixConstants.QuickFilterValues.Tumu;
}
