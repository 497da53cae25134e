/*
 * Works out the application's version once, on first request, and serves that cached result to all
 * three getters. It prefers app-version.json in the base directory. A missing or unreadable file,
 * bad JSON or a blank version falls back to the assembly version. Because the value is cached,
 * edits to the file are not seen until the process restarts.
 */
using System.Reflection;
using System.Text.Json;

namespace BRIVETIX.Shared.Services;

/// <summary>
/// Uygulama sürümünü app-version.json dosyasından, yoksa assembly'den okur.
/// </summary>
public sealed class AppVersionService : IAppVersionService
{
    private readonly Lazy<Snapshot> _snapshot;
    private sealed record Snapshot(string Version, int BuildNumber, string Display);

    private sealed class AppVersionFile
    {
        public string Version { get; set; } = "1.0.0";
        public int BuildNumber { get; set; } = 1;
    }

    public AppVersionService()
    {
        _snapshot = new Lazy<Snapshot>(LoadSnapshot);
    }

    public string GetVersion() => _snapshot.Value.Version;
    public int GetBuildNumber() => _snapshot.Value.BuildNumber;
    public string GetDisplayVersion() => _snapshot.Value.Display;

    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
    };

    private static Snapshot LoadSnapshot()
    {
        var filePath = Path.Combine(AppContext.BaseDirectory, "app-version.json");
        if (File.Exists(filePath))
        {
            try
            {
                var json = File.ReadAllText(filePath);
                // Properties absent from the JSON keep the class defaults, so an empty object
                // yields version 1.0.0 and build 1.
                var data = JsonSerializer.Deserialize<AppVersionFile>(json, JsonOptions);
                if (data is not null && !string.IsNullOrWhiteSpace(data.Version))
                {
                    var build = data.BuildNumber > 0 ? data.BuildNumber : 1;
                    return new Snapshot(data.Version.Trim(), build, $"{data.Version.Trim()}.{build}");
                }
            }
            catch
            {
                // yedek
            }
        }

        var asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        var ver = asm.GetName().Version;
        if (ver is null)
            return new Snapshot("1.0.0", 1, "1.0.0+1");

        var semver = $"{ver.Major}.{ver.Minor}.{ver.Build}";
        var b = ver.Revision >= 0 ? ver.Revision : ver.Build;
        if (b <= 0)
            b = 1;

        return new Snapshot(semver, b, $"{semver}.{b}");
    }
}
