/*
 * Downloads an update package into a temp folder and checks its SHA-256 hash. It then hands
 * installation and restart to a hidden PowerShell helper script and shuts the application down.
 * DownloadAndInstallAsync drives the progress dialog and passes a progress callback to the API
 * download. KurulumVeYenidenBaslat writes the script produced by BuildRestartScript and starts it.
 * The script waits for this process id to disappear, runs the exe or msi silently, then starts the
 * first relaunch candidate that exists.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using BRIVETIX.App.Forms;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Services;

/// <summary>Online API güncellemesi — indirme, SHA-256 doğrulama, silent install, otomatik yeniden açılış.</summary>
public static class InAppUpdateService
{
    public static async Task DownloadAndInstallAsync(
        Window owner,
        IBrivetixApiClient api,
        string istemciAnahtar,
        ClientGuncellemeKontrolResponse info,
        CancellationToken cancellationToken = default)
    {
        // The pattern both checks for a value and unwraps it, so a missing update number stops the
        // method before any folder or dialog is created.
        if (info.GuncellemeNo is not int guncellemeNo)
            throw new InvalidOperationException("Guncelleme numarasi yok.");

        // Any file type other than "exe" (compared ignoring case), including null, is handled as
        // an msi.
        var ext = string.Equals(info.DosyaTipi, "exe", StringComparison.OrdinalIgnoreCase) ? ".exe" : ".msi";
        // Path.GetFileName strips any directory part from the server-supplied name, so the file
        // always lands inside workDir. Without a name, the file name is built from the new version
        // and the chosen extension.
        var safeFileName = string.IsNullOrWhiteSpace(info.DosyaAdi)
            ? "BRIVETIX-Setup-" + info.YeniSurum + ext
            : Path.GetFileName(info.DosyaAdi);

        // The same temp subfolder also holds the helper script that KurulumVeYenidenBaslat writes.
        var workDir = Path.Combine(Path.GetTempPath(), "BRIVETIX_Update");
        Directory.CreateDirectory(workDir);
        var targetPath = Path.Combine(workDir, safeFileName);

        var progressWindow = FrmUpdateDownloadDialog.ShowForOwner(owner, info.YeniSurum ?? string.Empty);
        // A known size above zero is shown as "0 / size  ·  %0"; a null or zero size shows a
        // placeholder until progress reports arrive.
        progressWindow.SetIndeterminate(
            "Sürüm " + info.YeniSurum + " paketi hazırlanıyor…",
            info.DosyaBoyutu is > 0 ? "0 / " + FormatBytes(info.DosyaBoyutu.Value) + "  ·  %0" : "Boyut hesaplanıyor…");

        try
        {
            await api.IndirGuncellemeDosyaAsync(
                guncellemeNo,
                istemciAnahtar,
                targetPath,
                (pct, read, total) =>
                {
                    // The callback receives the percent, bytes read and total. A total of zero or
                    // less means the size is unknown, so only the read count is shown. For
                    // example, pct 50 with read 1572864 and total 3145728 shows "1.5 MB / 3 MB  ·
                    // %50".
                    if (total > 0)
                    {
                        progressWindow.SetProgress(
                            pct,
                            $"{FormatBytes(read)} / {FormatBytes(total)}  ·  %{pct}",
                            "Sürüm " + info.YeniSurum + " indiriliyor…");
                    }
                    else
                    {
                        progressWindow.SetIndeterminate("Sürüm " + info.YeniSurum + " indiriliyor…", FormatBytes(read) + " indirildi");
                    }
                },
                cancellationToken);

            progressWindow.SetIndeterminate("Paket doğrulanıyor…", "SHA-256 kontrolü yapılıyor");
            // Short pause so the verifying text is visible; the cancellation token is honoured
            // during the wait.
            await Task.Delay(280, cancellationToken);

            // The file is compared only when the response carries a hash value.
            if (!string.IsNullOrWhiteSpace(info.Sha256Hash) && !HashDogrula(targetPath, info.Sha256Hash!))
                throw new InvalidOperationException("Dosya hash dogrulamasi basarisiz.");

            progressWindow.SetProgress(100, "Doğrulama tamam · kurulum başlıyor", "Kurulum başlatılıyor…");
            progressWindow.SetIndeterminate("Kurulum başlatılıyor…", "Uygulama kapanacak; kurulum bitince otomatik yeniden açılacak.");
            await Task.Delay(450, cancellationToken);

            // The helper is started before Shutdown, because it is the part that waits for this
            // process to exit and then installs and relaunches.
            KurulumVeYenidenBaslat(targetPath, info.DosyaTipi);
            progressWindow.ForceClose();
            Application.Current.Shutdown();
        }
        catch (Exception)
        {
            // Any failure, including cancellation or a failed helper start, closes the dialog and
            // rethrows to the caller; the downloaded file stays in workDir.
            progressWindow.ForceClose();
            throw;
        }
    }

    /// <summary>
    /// Hashes the whole file and compares lowercase hex against the expected value after trimming
    /// and lowercasing it, so letter case and surrounding spaces in the server value do not affect
    /// the result.
    /// </summary>
    private static bool HashDogrula(string dosyaYolu, string beklenenHash)
    {
        using var sha = SHA256.Create();
        using var fs = File.OpenRead(dosyaYolu);
        var hashBytes = sha.ComputeHash(fs);
        var hex = Convert.ToHexString(hashBytes).ToLowerInvariant();
        return hex == beklenenHash.Trim().ToLowerInvariant();
    }

    private static void KurulumVeYenidenBaslat(string paketYolu, string? dosyaTipi)
    {
        // A null file type falls back to the package extension without its dot, so "setup.msi"
        // gives "msi". Values are lowercased, and the script treats anything other than "exe" as
        // msi.
        var tip = (dosyaTipi ?? Path.GetExtension(paketYolu).TrimStart('.')).ToLowerInvariant();
        var appPath = ResolveAppExecutablePath();
        var workDir = Path.GetDirectoryName(appPath);
        // When the app folder cannot be found, a fixed folder is used as the helper's base for its
        // relaunch candidates.
        if (string.IsNullOrWhiteSpace(workDir) || !Directory.Exists(workDir))
            workDir = @"C:\BRIVETIX";

        var pid = Environment.ProcessId;
        var logRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BRIVETIX", "UpdateLogs");
        Directory.CreateDirectory(logRoot);
        var msiLog = Path.Combine(logRoot, "msiexec.log");
        // The helper log and script names include the process id, so helpers started from
        // different processes do not share files.
        var helperLog = Path.Combine(logRoot, $"restart-{pid}.log");
        var helperPs1 = Path.Combine(Path.GetTempPath(), "BRIVETIX_Update", $"restart-{pid}.ps1");
        Directory.CreateDirectory(Path.GetDirectoryName(helperPs1)!);

        // Elevation is requested only for msi packages when the current user is not an
        // administrator; exe packages are started without RunAs.
        var useElevation = tip == "msi" && !YoneticiMi();
        var script = BuildRestartScript(pid, paketYolu, tip, appPath, workDir, msiLog, helperLog, useElevation);
        // The script is written as UTF-8 without a byte-order mark.
        File.WriteAllText(helperPs1, script, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));

        var launched = false;
        try
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = "powershell.exe",
                Arguments = $"-NoProfile -ExecutionPolicy Bypass -WindowStyle Hidden -File \"{helperPs1}\"",
                UseShellExecute = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                WorkingDirectory = Path.GetDirectoryName(helperPs1)!,
            });
            launched = true;
        }
        catch
        {
            // fall through to cmd below
        }

        // Runs only if starting PowerShell directly threw. It starts the same script through cmd's
        // start command; an exception here is not caught locally and reaches the catch in
        // DownloadAndInstallAsync.
        if (!launched)
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = $"/c start \"BRIVETIX-Update\" /min powershell.exe -NoProfile -ExecutionPolicy Bypass -WindowStyle Hidden -File \"{helperPs1}\"",
                UseShellExecute = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
            });
        }
    }

    /// <summary>
    /// Builds the helper script text. Each path and the type are embedded as single-quoted
    /// PowerShell literals via EscapePs, and only the msiexec line differs with elevateMsi.
    /// </summary>
    private static string BuildRestartScript(
        int pid,
        string paketYolu,
        string tip,
        string appPath,
        string workDir,
        string msiLogPath,
        string helperLogPath,
        bool elevateMsi)
    {
        var sb = new StringBuilder();
        sb.AppendLine("$ErrorActionPreference = 'Continue'");
        sb.AppendLine($"$pidToWait = {pid}");
        sb.AppendLine($"$paket = '{EscapePs(paketYolu)}'");
        sb.AppendLine($"$app = '{EscapePs(appPath)}'");
        sb.AppendLine($"$workDir = '{EscapePs(workDir)}'");
        sb.AppendLine($"$msiLog = '{EscapePs(msiLogPath)}'");
        sb.AppendLine($"$helperLog = '{EscapePs(helperLogPath)}'");
        sb.AppendLine($"$tip = '{EscapePs(tip)}'");
        sb.AppendLine("function Write-HelperLog([string]$msg) {");
        sb.AppendLine("  $line = \"{0:u} {1}\" -f (Get-Date).ToUniversalTime(), $msg");
        sb.AppendLine("  try { Add-Content -LiteralPath $helperLog -Value $line -Encoding UTF8 } catch { }");
        sb.AppendLine("}");
        sb.AppendLine("Write-HelperLog \"helper-start pid=$pidToWait tip=$tip\"");
        // Polls every 500 ms, up to 180 times (about 90 seconds), for the app process to end.
        // After that it goes on regardless, then waits another 3 seconds before installing.
        sb.AppendLine("for ($i = 0; $i -lt 180; $i++) {");
        sb.AppendLine("  if (-not (Get-Process -Id $pidToWait -ErrorAction SilentlyContinue)) { break }");
        sb.AppendLine("  Start-Sleep -Milliseconds 500");
        sb.AppendLine("}");
        sb.AppendLine("Write-HelperLog 'app-exited'");
        sb.AppendLine("Start-Sleep -Seconds 3");
        // The logged exit code stays -1 when no process object comes back or when starting the
        // installer throws.
        sb.AppendLine("$exitCode = -1");
        sb.AppendLine("try {");
        sb.AppendLine("  if ($tip -eq 'exe') {");
        sb.AppendLine("    Write-HelperLog 'install-exe'");
        sb.AppendLine("    $p = Start-Process -FilePath $paket -ArgumentList '/quiet','/norestart' -Wait -PassThru");
        sb.AppendLine("    if ($null -ne $p) { $exitCode = $p.ExitCode }");
        sb.AppendLine("  } else {");
        sb.AppendLine("    Write-HelperLog 'install-msi'");
        // The msiexec arguments install the package with no UI and no reboot, and write a verbose
        // log to msiLog.
        sb.AppendLine("    $arg = '/i \"' + $paket + '\" /qn /norestart REBOOT=ReallySuppress /l*v \"' + $msiLog + '\"'");
        if (elevateMsi)
        {
            sb.AppendLine("    $p = Start-Process -FilePath 'msiexec.exe' -ArgumentList $arg -Verb RunAs -Wait -PassThru");
        }
        else
        {
            sb.AppendLine("    $p = Start-Process -FilePath 'msiexec.exe' -ArgumentList $arg -Wait -PassThru");
        }
        sb.AppendLine("    if ($null -ne $p) { $exitCode = $p.ExitCode }");
        sb.AppendLine("  }");
        sb.AppendLine("  Write-HelperLog \"install-exit=$exitCode\"");
        sb.AppendLine("} catch {");
        sb.AppendLine("  Write-HelperLog (\"install-error: \" + $_.Exception.Message)");
        sb.AppendLine("}");
        sb.AppendLine("Start-Sleep -Seconds 2");
        // Relaunch tries the current executable path first, then a fixed folder, then the work
        // folder and the Program Files locations. Blank or missing paths are skipped, and the
        // first candidate that starts without error ends the loop.
        sb.AppendLine("$candidates = @(");
        sb.AppendLine("  $app,");
        sb.AppendLine("  'C:\\BRIVETIX\\GallaRa.exe',");
        sb.AppendLine("  (Join-Path $workDir 'GallaRa.exe'),");
        sb.AppendLine("  (Join-Path $workDir 'BRIVETIX.App.exe'),");
        sb.AppendLine("  (Join-Path ${env:ProgramFiles} 'GallaRa\\GallaRa.exe'),");
        sb.AppendLine("  (Join-Path ${env:ProgramFiles(x86)} 'GallaRa\\GallaRa.exe')");
        sb.AppendLine(")");
        sb.AppendLine("$launched = $false");
        sb.AppendLine("foreach ($candidate in $candidates) {");
        sb.AppendLine("  if ([string]::IsNullOrWhiteSpace($candidate)) { continue }");
        sb.AppendLine("  if (-not (Test-Path -LiteralPath $candidate)) { continue }");
        sb.AppendLine("  try {");
        sb.AppendLine("    $wd = Split-Path -Parent $candidate");
        sb.AppendLine("    Write-HelperLog \"launch $candidate\"");
        sb.AppendLine("    Start-Process -FilePath $candidate -WorkingDirectory $wd");
        sb.AppendLine("    $launched = $true");
        sb.AppendLine("    break");
        sb.AppendLine("  } catch {");
        sb.AppendLine("    Write-HelperLog (\"launch-error: \" + $_.Exception.Message)");
        sb.AppendLine("  }");
        sb.AppendLine("}");
        sb.AppendLine("if (-not $launched) { Write-HelperLog 'launch-failed-no-candidate' }");
        sb.AppendLine("Write-HelperLog 'helper-end'");
        return sb.ToString();
    }

    /// <summary>
    /// Doubles single quotes, which is the escape inside a single-quoted PowerShell string; for
    /// example a'b becomes a''b.
    /// </summary>
    private static string EscapePs(string value) => value.Replace("'", "''", StringComparison.Ordinal);

    /// <summary>
    /// Returns the running process path if it exists on disk. Otherwise it returns the first of two
    /// known exe names found in the base directory, and failing that a path built from the process
    /// name, whether or not such a file exists.
    /// </summary>
    private static string ResolveAppExecutablePath()
    {
        try
        {
            var procPath = Environment.ProcessPath;
            if (!string.IsNullOrWhiteSpace(procPath) && File.Exists(procPath))
                return procPath;
        }
        catch
        {
            // ignored
        }

        var baseDir = AppDomain.CurrentDomain.BaseDirectory;
        var candidates = new[] { "GallaRa.exe", "BRIVETIX.App.exe" };
        foreach (var candidate in candidates)
        {
            var combined = Path.Combine(baseDir, candidate);
            if (File.Exists(combined))
                return combined;
        }

        // Fallback ad (normalde Environment.ProcessPath yeterli).
        return Path.Combine(baseDir, Process.GetCurrentProcess().ProcessName + ".exe");
    }

    /// <summary>
    /// Any failure to read the current identity counts as not administrator, which makes msi
    /// installs request elevation.
    /// </summary>
    private static bool YoneticiMi()
    {
        try
        {
            using var id = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(id);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Uses binary steps of 1024: whole bytes below 1024, KB and MB with at most one decimal, and
    /// GB with up to two, formatted in the current culture. A negative input gives a dash. For
    /// example, 1536 gives "1.5 KB" and 5368709120 gives "5 GB".
    /// </summary>
    public static string FormatBytes(long bytes)
    {
        if (bytes < 0) return "—";
        if (bytes < 1024) return $"{bytes} B";

        double kb = bytes / 1024.0;
        if (kb < 1024) return $"{kb:0.#} KB";

        double mb = kb / 1024.0;
        if (mb < 1024) return $"{mb:0.#} MB";

        return $"{mb / 1024.0:0.##} GB";
    }
}
