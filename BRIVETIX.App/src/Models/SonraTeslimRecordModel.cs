/*
 * One deliver-later record as the screen shows it: the mirror of LocalSonraTeslim with its drug
 * lines and history, keyed by LocalId (0 for a record not saved yet).
 */
namespace BRIVETIX.App.Models;

public sealed class SonraTeslimRecordModel
{
    public int LocalId { get; set; }

    public int SequenceNumber { get; set; }

    public string PrescriptionNumber { get; set; } = string.Empty;

    public string PatientName { get; set; } = string.Empty;

    public string Phone { get; set; } = string.Empty;

    public string RemainingAmount { get; set; } = string.Empty;

    public string ListSubtitle { get; set; } = string.Empty;

    public bool IsDelivered { get; set; }

    public int PrintCopyCount { get; set; } = 1;

    public List<SonraTeslimDrugLineModel> Drugs { get; set; } = [];

    public List<SonraTeslimHistoryItemModel> History { get; set; } = [];
}
