/*
 * The printer select of the settings screen: the names of the printers installed on this Windows
 * host, and the conversion between a stored printer name and its position in such a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIVETIX.App.Services;

public static partial class UygulamaAyarValueCodec
{
    public static IReadOnlyList<string> GetInstalledPrinterNames() =>
        System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<string>().ToList();

    /// <summary>Position of the name in the list, ignoring case; -1 for a blank or unlisted name.</summary>
    public static int IndexOfPrinterName(IReadOnlyList<string> printers, string? printerName)
    {
        if (string.IsNullOrWhiteSpace(printerName))
            return -1;

        for (var i = 0; i < printers.Count; i++)
        {
            if (string.Equals(printers[i], printerName.Trim(), System.StringComparison.OrdinalIgnoreCase))
                return i;
        }

        return -1;
    }

    public static string PrinterNameFromIndex(IReadOnlyList<string> printers, int index) =>
        index >= 0 && index < printers.Count ? printers[index] : string.Empty;
}
