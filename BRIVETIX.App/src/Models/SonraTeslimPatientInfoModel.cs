/*
 * The patient part of a deliver-later record: prescription number, name, phone and the amount
 * still to be paid.
 */
namespace BRIVETIX.App.Models;

public sealed class SonraTeslimPatientInfoModel
{
    public string PrescriptionNumber { get; set; } = string.Empty;

    public string PatientName { get; set; } = string.Empty;

    public string Phone { get; set; } = string.Empty;

    public string RemainingAmount { get; set; } = string.Empty;
}
