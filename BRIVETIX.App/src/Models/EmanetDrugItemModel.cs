/*
 * One drug offered in the deposit (emanet) dialog: name, dosage form and barcode when known.
 */
namespace BRIVETIX.App.Models;

public sealed class EmanetDrugItemModel
{
    public string Name { get; init; } = string.Empty;

    public string Form { get; init; } = string.Empty;

    public string? Barkod { get; init; }
}
