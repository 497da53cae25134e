/*
 * One row of the add-drug dialog as TarifEtiketiLabelMapper turns it into a label: the drug, its
 * doses, quantity, period choice and price, plus the patient typed above the table.
 */
namespace BRIVETIX.App.Models;

public sealed class IlacEkleRowModel
{
    public string PatientName { get; init; } = string.Empty;

    public string DrugName { get; init; } = string.Empty;

    public string Barkod { get; init; } = string.Empty;

    public string? Dose1 { get; init; }

    public string? Dose2 { get; init; }

    public string? Quantity1 { get; init; }

    /// <summary>IlacEkleModalTokens.PeriodOptions içindeki sıra; 0 "Seçiniz".</summary>
    public int PeriodIndex { get; init; }

    public string Price { get; init; } = string.Empty;

    /// <summary>İlaç adı girilmemiş satır etikete dönüşmez.</summary>
    public bool IsEmpty => string.IsNullOrWhiteSpace(DrugName);
}
