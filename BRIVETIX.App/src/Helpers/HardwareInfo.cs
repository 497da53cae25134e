/*
 * Reads hardware identifiers through WMI queries of the Win32_Processor and Win32_LogicalDisk
 * classes, and returns an empty string whenever a query throws.
 */
using System.Management;

namespace BRIVETIX.App.Helpers;

internal static class HardwareInfo
{
    /// <summary>
    /// CPU seri numarasını döndürür
    /// </summary>
    public static string GetProcessorId()
    {
        try
        {
            using var mc = new ManagementClass("win32_processor");
            using var moc = mc.GetInstances();
            // Returns the first processor that has a non-empty ProcessorId; any later processors
            // are ignored.
            foreach (ManagementObject mo in moc)
            {
                var id = mo.Properties["processorID"].Value?.ToString();
                if (!string.IsNullOrEmpty(id))
                    return id;
            }
        }
        catch { /* WMI erişilemiyor */ }
        return string.Empty;
    }

    /// <summary>
    /// Mantıksal disklerin volume seri numaralarını birleştirip döndürür
    /// </summary>
    public static string GetHddSerialNo()
    {
        try
        {
            using var msc = new ManagementClass("Win32_LogicalDisk");
            using var moc = msc.GetInstances();
            var id = string.Empty;
            // Concatenates volume serials in WMI enumeration order with no separator, and skips
            // disks that report none.
            foreach (ManagementObject mo in moc)
            {
                if (mo["VolumeSerialNumber"] != null)
                    id += Convert.ToString(mo["VolumeSerialNumber"]);
            }
            return id;
        }
        catch { return string.Empty; }
    }
}
