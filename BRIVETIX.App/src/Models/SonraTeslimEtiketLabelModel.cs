/*
 * The texts a deliver-later (queue number) label binds to, already formatted for printing.
 */
namespace BRIVETIX.App.Models;

public sealed class SonraTeslimEtiketLabelModel
{
    public string? PharmacyHeader { get; init; }

    public string SequenceText { get; init; } = string.Empty;

    public string PrescriptionNumber { get; init; } = string.Empty;

    public string PatientName { get; init; } = string.Empty;

    public string DrugLinesText { get; init; } = string.Empty;

    public string RemainingPaymentText { get; init; } = string.Empty;

    public string TarihText { get; init; } = string.Empty;
}
