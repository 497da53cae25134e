/*
 * Turns a profile into a packer instance by resolving its kind through
 * PrinterKindDetector.ResolveKind and mapping each raw kind to a new packer.
 */
using BRIVETIX.Printing.Models;

namespace BRIVETIX.Printing.Drivers;

/// <summary>
/// Picks the right <see cref="IThermalGraphicPacker" /> for a printer profile by reusing
/// <see cref="PrinterKindDetector.ResolveKind" /> — keyword inference is the *fallback*; a profile's
/// <see cref="Models.PrintDeviceProfile.DriverHint" /> always wins.
/// </summary>
public static class ThermalDriverSelector {
    public static IThermalGraphicPacker? SelectPacker(Models.PrintDeviceProfile profile) {
        var kind = PrinterKindDetector.ResolveKind(profile);
        // Windows, or any other kind without a raw packer, gives null, so callers must handle that
        // case. A fresh packer is created on every call.
        return kind switch {
            Models.ThermalDriverKind.Zpl => new ZplGraphicPacker(),
            Models.ThermalDriverKind.Tspl => new TsplGraphicPacker(),
            Models.ThermalDriverKind.EscPos => new EscPosBitImagePacker(),
            _ => null
        };
    }
}
