/*
 * The kinds of card a prescription label page holds.
 */
namespace BRIVETIX.App.Models;

public enum TarifEtiketiLabelKind
{
    PriceDetail,
    DrugStandard,
    UsageYellow,
    FreeLabel
}
