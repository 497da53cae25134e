/*
 * Packs a monochrome bitmap into command bytes for one driver kind.
 */
using BRIVETIX.Printing.Models;

namespace BRIVETIX.Printing.Drivers;

public interface IThermalGraphicPacker
{
    ThermalDriverKind Kind { get; }

    byte[] Pack(MonoBitmap bitmap);
}
