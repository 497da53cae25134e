/*
 * Holds the read-only data for one tariff label page. Each list item pairs a label kind with a
 * label and, optionally, a price breakdown. The page model carries the items and a single total
 * price. All properties are init-only, so they are set once through an object initializer.
 */
using BRIVETIX.Shared.Models;

namespace BRIVETIX.App.Models;

public sealed class TarifEtiketiLabelListItem
{
    public TarifEtiketiLabelKind Kind { get; init; }

    public TarifEtiketiLabelModel Label { get; init; } = default!;

    public TarifEtiketiPriceDetailModel? PriceDetail { get; init; }
}

public sealed class TarifEtiketiLabelPageModel
{
    public IReadOnlyList<TarifEtiketiLabelListItem> Items { get; init; } = [];

    public decimal TotalPrice { get; init; }
}

public sealed class TarifEtiketiPriceDetailModel
{
    public string PharmacyHeader { get; init; } = string.Empty;

    public string PatientName { get; init; } = string.Empty;

    public string PrescriptionNumber { get; init; } = "2MWIAYU";

    public string Tarih { get; init; } = string.Empty;

    public decimal RecetePayM { get; init; }

    public decimal RecetePayE { get; init; }

    public decimal MustahzarUcretM { get; init; }

    public decimal MustahzarUcretE { get; init; }

    public decimal IlacFark { get; init; }

    public decimal IlacKatkiM { get; init; }

    public decimal Toplam { get; init; }
}
