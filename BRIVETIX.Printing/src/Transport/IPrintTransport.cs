/*
 * Sends an already encoded payload to a printer; the printer name is optional.
 */
namespace BRIVETIX.Printing.Transport;

public interface IPrintTransport
{
    void Send(byte[] rawPayload, string? printerName = null);
}
