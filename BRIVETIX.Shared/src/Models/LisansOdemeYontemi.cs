/*
 * Payment method codes kept as short constants rather than an enum, numbered one through three.
 */
namespace BRIVETIX.Shared.Models;

public static class LisansOdemeYontemi
{
    public const short Iyzico = 1;
    public const short Havale = 2;
    public const short PayTr = 3;
}
