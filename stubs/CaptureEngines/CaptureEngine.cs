/*
 * Stand-in for the host's prescription capture engines: the network packet capture driver
 * (SnifferCaptureEngine) and the hooks into the pharmacy programs (HookCaptureEngine). Those are
 * Windows host facilities and are not rebuilt here. Each stand-in engine hands over the Medula
 * pages it would capture: an .htm/.html file put into its inbox folder under InboxRoot (for
 * example by saving a Medula prescription page there) is read, removed and raised as
 * PageCaptured with the page text. Files already waiting when the engine starts are handed over
 * first. PageCaptured is raised on a thread-pool thread.
 */
namespace BRIVETIX.CaptureEngines;

public abstract class CaptureEngine : IDisposable
{
    private readonly List<FileSystemWatcher> _watchers = new();

    public static string InboxRoot { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BRIVETIX", "CaptureInbox");

    public event Action<string>? PageCaptured;

    protected abstract IEnumerable<string> InboxFolders();

    public Task StartAsync()
    {
        foreach (var folder in InboxFolders())
        {
            Directory.CreateDirectory(folder);
            var watcher = new FileSystemWatcher(folder) { IncludeSubdirectories = false };
            watcher.Created += (_, e) => Handle(e.FullPath);
            watcher.Renamed += (_, e) => Handle(e.FullPath);
            watcher.EnableRaisingEvents = true;
            _watchers.Add(watcher);

            foreach (var file in Directory.GetFiles(folder))
                Handle(file);
        }

        return Task.CompletedTask;
    }

    public Task StopAsync()
    {
        foreach (var watcher in _watchers)
            watcher.Dispose();
        _watchers.Clear();
        return Task.CompletedTask;
    }

    public void Dispose() => StopAsync();

    private void Handle(string path)
    {
        var ext = Path.GetExtension(path);
        if (!ext.Equals(".htm", StringComparison.OrdinalIgnoreCase) && !ext.Equals(".html", StringComparison.OrdinalIgnoreCase))
            return;

        // A file still being written cannot be opened yet; it is tried again shortly.
        for (var attempt = 0; attempt < 10; attempt++)
        {
            try
            {
                var page = File.ReadAllText(path);
                File.Delete(path);
                PageCaptured?.Invoke(page);
                return;
            }
            catch (FileNotFoundException)
            {
                return;
            }
            catch (IOException)
            {
                Thread.Sleep(200);
            }
        }
    }
}
