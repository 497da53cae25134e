/*
 * One drug line of a deliver-later record (mirror of LocalSonraTeslimIlac). SourceDrugKey ties the
 * line to the prescription label it came from.
 */
namespace BRIVETIX.App.Models;

public sealed class SonraTeslimDrugLineModel
{
    public string DrugTitle { get; set; } = string.Empty;

    public int Quantity { get; set; }

    public string? SourceDrugKey { get; set; }
}
