/*
 * Holds the texts of one drug's prescription label: header, patient and doctor, dates, drug title,
 * usage, description, U.V.H text, price, barcode and dosage parts, the copy count and an optional
 * design. All properties are init-only; code that changes a label builds a new one.
 */
namespace BRIVETIX.App.Models;

public sealed class TarifEtiketiLabelModel
{
    public string PharmacyHeader { get; init; } = string.Empty;

    public string PatientName { get; init; } = string.Empty;

    public string DoctorName { get; init; } = string.Empty;

    public string PrescriptionDate { get; init; } = string.Empty;

    public string DrugEndDate { get; init; } = string.Empty;

    public string DrugTitle { get; init; } = string.Empty;

    public string Description { get; init; } = string.Empty;

    public string UsageHighlight { get; init; } = string.Empty;

    public IReadOnlyList<string> UsageLines { get; init; } = [];

    public string UvhDescription { get; init; } = string.Empty;

    /// <summary>Metin olarak fiyat; toplam için TarifEtiketiLabelMapper çözümler.</summary>
    public string Price { get; init; } = string.Empty;

    public int CopyCount { get; init; }

    public string Barkod { get; init; } = string.Empty;

    public string Adet { get; init; } = string.Empty;

    public string Periyot { get; init; } = string.Empty;

    public string Doz { get; init; } = string.Empty;

    public string? DesignJson { get; init; }
}
