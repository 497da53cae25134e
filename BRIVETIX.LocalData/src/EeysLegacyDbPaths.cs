using System;
using System.IO;

namespace BRIVETIX.LocalData;

/// <summary>PC (EEYS) sabit yerel DB — Windows: <c>C:\EEYSPC\eys_local.db</c>; diğer platformlar: mutlak yol + aynı dosya adı.</summary>
public static class EeysLegacyDbPaths
{
    /// <summary><c>C:\EEYSPC</c> (sistem dosya köküne göre; Windows dışında aynı dizin adı, tam yol farklı).</summary>
    public static string DirectoryPath =>
        Path.Combine(Path.GetPathRoot(Environment.SystemDirectory) ?? "/", "EEYSPC");

    public static string DatabaseFilePath => Path.Combine(DirectoryPath, "eys_local.db");

    public static bool DatabaseExists() => File.Exists(DatabaseFilePath);
}
