/*
 * String constants for payment mode names, where each value matches its constant name exactly.
 */
namespace BRIVETIX.Shared.Models;

public static class MagazaOdemeYontemi
{
    public const string Iyzico = "Iyzico";

    public const string Manual = "Manual";

    public const string None = "None";
}
