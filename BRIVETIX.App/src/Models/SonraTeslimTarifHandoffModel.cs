/*
 * What the prescription label page hands to the deliver-later page: the drugs on the page, the
 * patient, and the drug whose "deliver later" box was ticked.
 */
namespace BRIVETIX.App.Models;

public sealed class SonraTeslimTarifHandoffModel
{
    public List<SonraTeslimDrugLineModel> Drugs { get; set; } = [];

    public SonraTeslimPatientInfoModel Patient { get; set; } = new();

    public string? FocusedDrugKey { get; set; }
}
