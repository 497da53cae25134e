/*
 * Declares an immutable record bundling one print job's settings, compared by value.
 */
namespace BRIVETIX.App.Components.Widgets;

/// <summary>
/// Omitted trailing arguments leave PriceDetail and FreeLabelDocument null and PrintTarif true.
/// </summary>
public sealed record TarifEtiketiPrintCaptureItem(
    Models.TarifEtiketiLabelModel Label,
    int Copies,
    bool PrintUvh,
    Models.TarifEtiketiPriceDetailModel? PriceDetail = null,
    bool PrintTarif = true,
    Models.LabelDesign.LabelDesignDocument? FreeLabelDocument = null);
