/*
 * Appends error details to a daily text file under the user's local application data
 * (BRIVETIX\Logs\hata-yyyyMMdd.log). Writing never throws: a log that cannot be written is skipped.
 */
using System;
using System.IO;

namespace BRIVETIX.App.Services;

public static class AppErrorLog
{
    private static readonly object Kilit = new();

    public static string LogKlasoru { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BRIVETIX", "Logs");

    public static void Write(AppErrorDetail detail)
    {
        try
        {
            lock (Kilit)
            {
                Directory.CreateDirectory(LogKlasoru);
                var dosya = Path.Combine(LogKlasoru, "hata-" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                File.AppendAllText(dosya, detail.ToDisplayText() + Environment.NewLine + new string('-', 60) + Environment.NewLine);
            }
        }
        catch
        {
            // Log yazılamazsa uygulama akışı etkilenmez.
        }
    }
}
