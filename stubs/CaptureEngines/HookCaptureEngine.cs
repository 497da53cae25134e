/*
 * Stand-in for the hooks into the selected pharmacy programs (see CaptureEngine): each hooked
 * program has its own inbox folder, Hook\<program>, and only the selected programs are watched.
 */
namespace BRIVETIX.CaptureEngines;

public sealed class HookCaptureEngine : CaptureEngine
{
    private readonly IReadOnlyList<string> _apps;

    public HookCaptureEngine(IReadOnlyList<string> apps) => _apps = apps;

    protected override IEnumerable<string> InboxFolders() =>
        _apps.Select(app => Path.Combine(InboxRoot, "Hook", string.Concat(app.Split(Path.GetInvalidFileNameChars()))));
}
