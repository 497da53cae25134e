/*
 * The texts a deposit (emanet) label binds to, already formatted for printing.
 */
namespace BRIVETIX.App.Models;

public sealed class EmanetEtiketLabelModel
{
    public string? PharmacyHeader { get; init; }

    public string DrugTitle { get; init; } = string.Empty;

    public string? Barkod { get; init; }

    public string Uyari { get; init; } = string.Empty;

    public string TeslimIfade { get; init; } = string.Empty;

    public string Aciklama { get; init; } = string.Empty;

    public string TarihText { get; init; } = string.Empty;
}
