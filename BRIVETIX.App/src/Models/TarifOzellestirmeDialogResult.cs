/*
 * What a dosage customisation dialog hands back: the button that closed it and the state built
 * for that action.
 */
namespace BRIVETIX.App.Models;

public sealed record TarifOzellestirmeDialogResult(
    TarifOzellestirmeDialogAction Action,
    TarifOzellestirmeState State);
