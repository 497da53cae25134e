/*
 * The role of this workstation in network printing: the computer the printer hangs on, a client
 * that prints through it, or no network printing.
 */
namespace BRIVETIX.App.Components.Inputs;

public enum PrinterDeviceType
{
    MainComputer,
    ClientComputer,
    NoNetworkPrinter
}
