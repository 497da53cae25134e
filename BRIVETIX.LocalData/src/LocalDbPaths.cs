using System;
using System.IO;

namespace BRIVETIX.LocalData;

/// <summary>Yerel SQLite DB — kullanıcının yerel uygulama verisi altında <c>BRIVETIX\brivetix_local.db</c>.</summary>
public static class LocalDbPaths
{
    /// <summary>DB klasörü; testler geçici bir klasöre yönlendirebilir.</summary>
    public static string DirectoryPath { get; set; } =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BRIVETIX");

    public static string ConnectionString => "Data Source=" + Path.Combine(DirectoryPath, "brivetix_local.db");

    public static void EnsureDirectoryExists() => Directory.CreateDirectory(DirectoryPath);
}
