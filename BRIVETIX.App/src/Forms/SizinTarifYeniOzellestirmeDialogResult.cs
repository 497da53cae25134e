/*
 * Immutable positional record pairing the barcode and drug name with a nested
 * TarifOzellestirmeDialogResult.
 */
using System.Windows;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Forms;

public sealed record SizinTarifYeniOzellestirmeDialogResult(
    string Barkod,
    string DrugName,
    TarifOzellestirmeDialogResult Result);
