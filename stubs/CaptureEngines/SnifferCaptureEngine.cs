/*
 * Stand-in for the network packet capture driver (see CaptureEngine): its pages come from the
 * Sniffer inbox folder.
 */
namespace BRIVETIX.CaptureEngines;

public sealed class SnifferCaptureEngine : CaptureEngine
{
    protected override IEnumerable<string> InboxFolders() => [Path.Combine(InboxRoot, "Sniffer")];
}
