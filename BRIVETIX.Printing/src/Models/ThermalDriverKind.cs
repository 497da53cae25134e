/*
 * Lists printer command languages; Auto is zero, so default values select it.
 */
namespace BRIVETIX.Printing.Models;

public enum ThermalDriverKind
{
    Auto = 0,
    Zpl,
    EscPos,
    Windows,
    Tspl
}
