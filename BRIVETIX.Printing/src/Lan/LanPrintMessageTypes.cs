/*
 * Message type names for the network print service; each string value equals its constant name.
 */
namespace BRIVETIX.Printing.Lan;

public static class LanPrintMessageTypes
{
    public const string Baglan = "Baglan";
    public const string Yazdir = "Yazdir";
    public const string Ping = "Ping";
    public const string BaglantiKapat = "BaglantiKapat";
    public const string Sonuc = "Sonuc";
}
