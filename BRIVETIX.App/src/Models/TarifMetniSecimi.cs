/*
 * Where a customised dosage text comes from: the program's own text or the pharmacist's text;
 * None means nothing was chosen.
 */
namespace BRIVETIX.App.Models;

public enum TarifMetniSecimi
{
    None,
    GallaRa,
    Ozellestir
}
