/*
 * Message types and fixed replies of the network print service. The message types are the ones
 * listed in LanPrintMessageTypes.
 */
using BRIVETIX.Printing.Lan;

namespace BRIVETIX.Printing.Infrastructure;

public static class LanPrintProtocol
{
    public const string MessageTypeHello = LanPrintMessageTypes.Baglan;
    public const string MessageTypePrintRaw = LanPrintMessageTypes.Yazdir;
    public const string MessageTypePing = LanPrintMessageTypes.Ping;
    public const string MessageTypeBye = LanPrintMessageTypes.BaglantiKapat;
    public const string MessageTypeAck = LanPrintMessageTypes.Sonuc;

    public const string WelcomeMessage = "Bağlantı kabul edildi";
    public const string PongMessage = "Pong";
}
