/*
 * Maps a print device profile to a thermal driver kind. A non-default driver hint on the profile
 * is returned as is. Otherwise the printer name is checked in turn against the Windows-document,
 * Zebra-family and TSPL-family keyword lists from the string table, and EscPos is the fallback.
 * UsesRawThermal and the driver selector both go through ResolveKind, so they always agree on the
 * kind.
 */
namespace BRIVETIX.Printing.Drivers;

/// <summary>
/// Classifies a <see cref="Models.PrintDeviceProfile" /> or a printer name into a device family.
/// A profile's driver hint wins; otherwise the family is inferred from keywords in the printer name.
/// </summary>
public static class PrinterKindDetector {
    /// <summary>
    /// Returns true when the name contains any of eight keyword strings, using ordinal ignore-case
    /// matching. A null, empty or whitespace-only name returns false before any lookup, so
    /// ResolveKind can pass an unset printer name without throwing.
    /// </summary>
    public static bool IsWindowsDocumentPrinter(string printerName) {
        if (string.IsNullOrWhiteSpace(printerName)) {
            return false;
        }
        var name = printerName;
        return name.Contains(Localization.StringTable.GetString25(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString26(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString27(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString28(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString29(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString30(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString31(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString32(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Runs the same substring test over six keywords. ResolveKind only reaches it after the
    /// Windows-document test has failed, so a name that matches both lists resolves to Windows, not
    /// Zpl.
    /// </summary>
    public static bool IsZebraFamily(string printerName) {
        if (string.IsNullOrWhiteSpace(printerName)) {
            return false;
        }
        var name = printerName;
        return name.Contains(Localization.StringTable.GetString33(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString34(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString35(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString36(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString37(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString38(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// A match in either keyword group returns true. The first group returns early, so splitting
    /// the keywords into two groups changes only the order of the checks, not the result.
    /// </summary>
    public static bool IsTsplLabelFamily(string printerName) {
        if (string.IsNullOrWhiteSpace(printerName)) {
            return false;
        }
        var name = printerName;
        if (name.Contains(Localization.StringTable.GetString39(), StringComparison.OrdinalIgnoreCase)
            || name.Contains(Localization.StringTable.GetString40(), StringComparison.OrdinalIgnoreCase)
            || name.Contains(Localization.StringTable.GetString41(), StringComparison.OrdinalIgnoreCase)
            || name.Contains(Localization.StringTable.GetString42(), StringComparison.OrdinalIgnoreCase)
            || name.Contains(Localization.StringTable.GetString43(), StringComparison.OrdinalIgnoreCase)) {
            return true;
        }
        return name.Contains(Localization.StringTable.GetString44(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString45(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString46(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString47(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString48(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString49(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString50(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString51(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString52(), StringComparison.OrdinalIgnoreCase)
               || name.Contains(Localization.StringTable.GetString53(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// True only for the three kinds that have a raw packer; Windows and any other enum value give
    /// false.
    /// </summary>
    public static bool UsesRawThermal(Models.PrintDeviceProfile profile) {
        var kind = ResolveKind(profile);
        return kind is Models.ThermalDriverKind.EscPos or Models.ThermalDriverKind.Zpl
            or Models.ThermalDriverKind.Tspl;
    }

    public static Models.ThermalDriverKind ResolveKind(Models.PrintDeviceProfile profile) {
        // A hint equal to the enum's default value counts as unset, so the member with value zero,
        // if any, can only be reached through the name keywords. A null profile throws here.
        if (profile.DriverHint != default) {
            return profile.DriverHint;
        }
        // The order of the checks below decides ties: Windows, then Zpl, then Tspl. A null or
        // blank name fails all three and yields EscPos.
        var name = profile.PrinterName;
        if (IsWindowsDocumentPrinter(name)) {
            return Models.ThermalDriverKind.Windows;
        }
        if (IsZebraFamily(name)) {
            return Models.ThermalDriverKind.Zpl;
        }
        if (IsTsplLabelFamily(name)) {
            return Models.ThermalDriverKind.Tspl;
        }
        return Models.ThermalDriverKind.EscPos;
    }

    /// <summary>
    /// Gives a display label for a kind from the string table. A value outside the four named
    /// members falls back to its enum name through ToString.
    /// </summary>
    public static string DescribeRawPacker(Models.ThermalDriverKind kind) {
        return kind switch {
            Models.ThermalDriverKind.Zpl => Localization.StringTable.GetString54(),
            Models.ThermalDriverKind.Tspl => Localization.StringTable.GetString55(),
            Models.ThermalDriverKind.EscPos => Localization.StringTable.GetString56(),
            Models.ThermalDriverKind.Windows => Localization.StringTable.GetString57(),
            _ => kind.ToString()
        };
    }
}
