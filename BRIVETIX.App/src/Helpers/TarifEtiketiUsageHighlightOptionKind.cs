/*
 * The dosing-time choices of the usage highlight menu; Varsayilan resets the label to its own text.
 */
namespace BRIVETIX.App.Helpers;

public enum TarifEtiketiUsageHighlightOptionKind
{
    Sabah,
    Ogle,
    Aksam,
    Gece,
    SabahAksam,
    SabahOgleAksam,
    SabahOgleAksamGece,
    Saat8,
    Saat12,
    Saat24,
    GundeXDefa,
    YatmadanOnce,
    Varsayilan
}
