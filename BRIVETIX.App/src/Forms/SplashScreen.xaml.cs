/*
 * Shows the startup window: a bar fills over two seconds of stopwatch time, or over the requested
 * minimum when that is longer, the status line changes text at most twice, and RunAsync returns a
 * task that completes when the bar is full or the window closes. RunAsync resets the state, shows the window and starts a timer. Each OnTick
 * turns elapsed time into a progress value from 0 to 1, and that value drives both UpdateProgress
 * and UpdateStatusText. Both the final tick and OnClosed complete the task, so an awaiting caller
 * always resumes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using BRIVETIX.App.Services;
using Random = System.Random;

namespace BRIVETIX.App.Forms;

public partial class SplashScreen : Window
{
    private readonly DispatcherTimer _timer;
    private readonly Stopwatch _stopwatch;
    private readonly Random _random = new();
    private readonly string[] _statusMessages =
    [
        "Yazıcılar kontrol ediliyor...",
        "Etiket sistemi hazırlanıyor...",
        "Bağlantılar doğrulanıyor...",
        "Veriler yükleniyor...",
        "Sistem başlatılıyor..."
    ];

    private TaskCompletionSource<bool>? _tcs;
    private TimeSpan _duration;
    private int _statusChangeCount;
    private double _nextStatusChangeProgress;

    public SplashScreen()
    {
        InitializeComponent();

        VersionText.Text = FormatSplashVersion(AppUpdateTestService.GetMevcutSurum());

        _stopwatch = new Stopwatch();
        // 16 ms gives about 60 ticks a second. Progress comes from the stopwatch, not from
        // counting ticks, so late or skipped ticks do not lengthen the run.
        _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(16) };
        _timer.Tick += OnTick;
        Closed += OnClosed;
    }

    /// <summary>
    /// Trims the text, drops one leading V or v and any space after it, then adds an upper-case V,
    /// so " v 2.1 " becomes "V2.1". Null, blank or a bare "V" gives an empty label.
    /// </summary>
    private static string FormatSplashVersion(string? surum)
    {
        if (string.IsNullOrWhiteSpace(surum))
            return string.Empty;

        var value = surum.Trim();
        if (value.StartsWith("V", StringComparison.OrdinalIgnoreCase))
            value = value[1..].TrimStart();

        return string.IsNullOrEmpty(value) ? string.Empty : $"V{value}";
    }

    public Task RunAsync(TimeSpan minimumDuration)
    {
        // A run lasts two seconds, or the requested minimum if longer, so progress is elapsed ms /
        // duration ms; for example, with two seconds 500 ms gives 0.25.
        _duration = minimumDuration > TimeSpan.FromSeconds(2) ? minimumDuration : TimeSpan.FromSeconds(2);
        // RunContinuationsAsynchronously stops awaiting code from running inside TrySetResult, so
        // OnTick reaches Close() before the caller continues.
        _tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        _statusChangeCount = 0;
        // The count is reset first because GetNextStatusProgress picks its range from it: a count
        // of 0 gives a first change point in [0.25, 0.4).
        _nextStatusChangeProgress = GetNextStatusProgress();
        ProgressFill.Width = 0;
        ProgressText.Text = _statusMessages[0];

        Show();
        _stopwatch.Restart();
        _timer.Start();

        return _tcs.Task;
    }

    private void OnTick(object? sender, EventArgs e)
    {
        var progress = Math.Clamp(_stopwatch.Elapsed.TotalMilliseconds / _duration.TotalMilliseconds, 0, 1);
        UpdateProgress(progress);
        UpdateStatusText(progress);

        if (progress < 1)
            return;

        _timer.Stop();
        _stopwatch.Stop();
        ProgressText.Text = "Başlatılıyor...";
        // TrySetResult is used because Close() on the next line raises OnClosed, which completes
        // the same task again.
        _tcs?.TrySetResult(true);
        Close();
    }

    private void UpdateProgress(double progress)
    {
        // ActualWidth is 0 until the track has been laid out, so early ticks fall back to a 300 px
        // width.
        var trackWidth = ProgressTrack.ActualWidth > 0 ? ProgressTrack.ActualWidth : 300;
        ProgressFill.Width = progress * trackWidth;
    }

    private void UpdateStatusText(double progress)
    {
        if (_statusChangeCount >= 2)
            return;

        if (progress < _nextStatusChangeProgress)
            return;

        ProgressText.Text = GetRandomStatusMessage();
        _statusChangeCount++;
        _nextStatusChangeProgress = GetNextStatusProgress();
    }

    private double GetNextStatusProgress()
    {
        return _statusChangeCount switch
        {
            0 => RandomBetween(0.25, 0.4),
            1 => RandomBetween(0.6, 0.8),
            _ => 1
        };
    }

    private string GetRandomStatusMessage()
    {
        var current = ProgressText.Text;
        // The shown text is excluded so that a change is always visible: with five messages, four
        // candidates remain.
        var available = _statusMessages.Where(message => message != current).ToArray();
        return available[_random.Next(available.Length)];
    }

    private double RandomBetween(double min, double max)
    {
        return min + (_random.NextDouble() * (max - min));
    }

    private void OnClosed(object? sender, EventArgs e)
    {
        _timer.Stop();
        _stopwatch.Stop();
        _tcs?.TrySetResult(true);
    }

    private void SplashRoot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.LeftButton != MouseButtonState.Pressed)
            return;

        try
        {
            DragMove();
        }
        catch
        {
            // Drag taşıma başarısız olsa bile başlatma sürecini sürdür.
        }
    }
}
