using BRIVETIX.LocalData;
using Microsoft.Data.Sqlite;
using Xunit;

namespace BRIVETIX.Tests.LocalData;

/// <summary>Points the local db at a fresh temporary folder for each test and removes it afterwards.</summary>
[Collection("LocalDb")]
public abstract class LocalDbTestBase : IDisposable
{
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "brivetix-test-" + Guid.NewGuid().ToString("N"));

    protected LocalDbTestBase()
    {
        LocalDbPaths.DirectoryPath = _dir;
        LocalDbBootstrap.EnsureCreated();
    }

    public void Dispose()
    {
        SqliteConnection.ClearAllPools();
        Directory.Delete(_dir, true);
    }
}
