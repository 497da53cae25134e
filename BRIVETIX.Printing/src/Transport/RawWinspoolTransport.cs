/*
 * Writes a byte payload to a named Windows print queue as a single RAW spooler job through
 * winspool P/Invoke. Send opens the printer, starts a document and a page, and writes the whole
 * buffer in one call. It then ends the page, ends the document and closes the handle, in reverse
 * order. A failed open, start or write throws with the Win32 error code.
 */
using System;
using System.Runtime.InteropServices;

namespace BRIVETIX.Printing.Transport;

/// <summary>
/// Sends raw print jobs to a Windows print queue (USB or shared printer) without
/// driver rendering. Uses documented winspool StartDoc (1) / EndDoc / StartPage /
/// EndPage / WritePrinter only.
/// </summary>
public sealed class RawWinspoolTransport : IPrintTransport
{
    public void Send(byte[] rawPayload, string? printerName = null)
    {
        ArgumentNullException.ThrowIfNull(rawPayload);
        if (string.IsNullOrWhiteSpace(printerName))
            throw new ArgumentException("Printer name is required for USB RAW print.", nameof(printerName));

        // OpenPrinter fails for an unknown queue name. GetLastWin32Error returns a meaningful code
        // here because the imports set SetLastError.
        if (!OpenPrinter(printerName, out var handle, IntPtr.Zero))
            throw new InvalidOperationException(
                $"Could not open printer '{printerName}' (Win32 error {Marshal.GetLastWin32Error()}).");

        // Each acquired resource has its own try/finally, so a failure at any later step still
        // ends the page, ends the document and closes the handle, in that order.
        try
        {
            // The RAW datatype tells the spooler to pass the bytes to the printer without driver
            // rendering.
            var doc = new DOC_INFO_1
            {
                pDocName = "BRIVETIX Thermal RAW",
                pOutputFile = null,
                pDatatype = "RAW",
            };

            // Level 1 matches the DOC_INFO_1 layout. StartDocPrinter returns the job identifier,
            // and zero signals failure.
            if (StartDocPrinter(handle, 1, ref doc) == 0)
                throw new InvalidOperationException(
                    $"StartDocPrinter failed (Win32 error {Marshal.GetLastWin32Error()}).");

            try
            {
                if (!StartPagePrinter(handle))
                    throw new InvalidOperationException(
                        $"StartPagePrinter failed (Win32 error {Marshal.GetLastWin32Error()}).");

                try
                {
                    // Pinning stops the garbage collector from moving the array while the native
                    // write reads from its address.
                    var handleGc = GCHandle.Alloc(rawPayload, GCHandleType.Pinned);
                    try
                    {
                        // A call that succeeds but writes fewer bytes than the payload is also
                        // treated as a failure.
                        if (!WritePrinter(handle, handleGc.AddrOfPinnedObject(), rawPayload.Length,
                                out var bytesWritten) ||
                            bytesWritten != rawPayload.Length)
                        {
                            throw new InvalidOperationException(
                                $"WritePrinter wrote {bytesWritten} of {rawPayload.Length} bytes " +
                                $"(Win32 error {Marshal.GetLastWin32Error()}).");
                        }
                    }
                    finally
                    {
                        handleGc.Free();
                    }
                }
                finally
                {
                    EndPagePrinter(handle);
                }
            }
            finally
            {
                EndDocPrinter(handle);
            }
        }
        finally
        {
            ClosePrinter(handle);
        }
    }

    /// <summary>
    /// The sequential Unicode layout lets the marshaller pass the three strings as wide-character
    /// pointers, in the field order of the native structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct DOC_INFO_1
    {
        public string pDocName;
        public string? pOutputFile;
        public string pDatatype;
    }

    [DllImport("winspool.drv", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool ClosePrinter(IntPtr hPrinter);

    [DllImport("winspool.drv", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern int StartDocPrinter(IntPtr hPrinter, int level, ref DOC_INFO_1 di);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool EndDocPrinter(IntPtr hPrinter);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool StartPagePrinter(IntPtr hPrinter);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool EndPagePrinter(IntPtr hPrinter);

    [DllImport("winspool.drv", SetLastError = true)]
    private static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);
}
