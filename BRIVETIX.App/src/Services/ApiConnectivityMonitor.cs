/*
 * Polls server reachability every eight seconds on the UI dispatcher and shows the result in every
 * open form. Start creates the single instance and Stop removes it. The timer tick and the first
 * call both run CheckAsync, which pings through the shared AppContext API client and hands the
 * result to ApplyReachability. That method raises ReachabilityChanged only on a change, covers or
 * uncovers BaseForm windows with an offline overlay, and shows a persistent warning or a success
 * notice. Windows opened later call ApplyToWindow to pick up the current state.
 */
using BRIVETIX.App.Forms;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace BRIVETIX.App.Services;

/// <summary>
/// API erisilebilirligini periyodik olarak kontrol eder; baglanti kopunca ekranlari boya,
/// geri gelince otomatik kapatir.
/// </summary>
public sealed class ApiConnectivityMonitor
{
    /// <summary>
    /// Set only by Start and cleared by Stop; Current throws while it is null.
    /// </summary>
    private static ApiConnectivityMonitor? _instance;

    private readonly DispatcherTimer _timer;
    /// <summary>
    /// Stops checks from overlapping when a ping takes longer than the timer interval; ticks and
    /// continuations run on the dispatcher thread, so a plain flag is enough.
    /// </summary>
    private bool _isChecking;
    private bool _started;

    public static ApiConnectivityMonitor Current => _instance
        ?? throw new InvalidOperationException("ApiConnectivityMonitor baslatilmadi.");

    public static bool IsStarted => _instance != null;

    public bool IsApiReachable => _isReachable;

    public event EventHandler<bool>? ReachabilityChanged;

    /// <summary>
    /// Starts as true, so a first failed ping counts as a change and raises ReachabilityChanged,
    /// while a first successful ping does nothing.
    /// </summary>
    private bool _isReachable = true;

    private ApiConnectivityMonitor()
    {
        _timer = new DispatcherTimer(DispatcherPriority.Background)
        {
            Interval = TimeSpan.FromSeconds(8),
        };
        // CheckAsync catches its own exceptions, so a failed ping does not escape this async
        // lambda into the dispatcher.
        _timer.Tick += async (_, _) => await CheckAsync();
    }

    public static void Start()
    {
        if (_instance != null)
            return;

        _instance = new ApiConnectivityMonitor();
        _instance._started = true;
        _instance._timer.Start();
        // Runs a first check at once instead of waiting eight seconds; the task is discarded
        // because CheckAsync handles its own errors.
        _ = _instance.CheckAsync();
    }

    public static void Stop()
    {
        if (_instance == null)
            return;

        _instance._timer.Stop();
        _instance = null;
    }

    private async Task CheckAsync()
    {
        // Skips while a check is running, and before AppContext.Initialize has run, because the
        // API client lives there.
        if (_isChecking || !AppContext.IsInitialized)
            return;

        _isChecking = true;
        try
        {
            var reachable = await AppContext.Current.Api.PingAsync();
            ApplyReachability(reachable);
        }
        catch
        {
            ApplyReachability(false);
        }
        finally
        {
            _isChecking = false;
        }
    }

    private void ApplyReachability(bool reachable)
    {
        // While the state stays offline, the overlay and warning are reapplied on every tick, so
        // windows that finished loading since the last check are covered too.
        if (_isReachable == reachable)
        {
            if (!reachable)
                EnsureOfflineUi();
            return;
        }

        _isReachable = reachable;
        ReachabilityChanged?.Invoke(this, reachable);

        if (reachable)
            ApplyOnlineUi();
        else
            EnsureOfflineUi();
    }

    private static void EnsureOfflineUi()
    {
        foreach (Window window in System.Windows.Application.Current.Windows)
        {
            if (window is BaseForm form && window.IsLoaded)
                form.SetApiOfflineOverlay(true);
        }

        // Prefers the FrmMain window as the owner of the notification and falls back to any
        // BaseForm; with neither, only the overlays are set.
        var target = System.Windows.Application.Current.Windows.OfType<FrmMain>().FirstOrDefault()
            ?? System.Windows.Application.Current.Windows.OfType<BaseForm>().FirstOrDefault();
        if (target == null)
            return;

        AppNotificationService.ShowPersistentWarning(
            target,
            "API bağlantısı yok",
            "Sunucuya ulaşılamıyor. Bağlantı gelince ekran otomatik açılacak.");
    }

    private static void ApplyOnlineUi()
    {
        foreach (Window window in System.Windows.Application.Current.Windows)
        {
            // Unlike the offline path, this clears the overlay on windows that are not yet loaded
            // as well.
            if (window is BaseForm form)
                form.SetApiOfflineOverlay(false);
        }

        AppNotificationService.ClosePersistent();
        var target = System.Windows.Application.Current.Windows.OfType<FrmMain>().FirstOrDefault()
            ?? System.Windows.Application.Current.Windows.OfType<BaseForm>().FirstOrDefault();
        if (target != null)
        {
            AppNotificationService.ShowSuccess(
                target,
                "API bağlantısı kuruldu",
                "Sunucu ile iletişim yeniden sağlandı.");
        }
    }

    /// <summary>
    /// Does nothing before Start; otherwise it sets the form's overlay from the last known state
    /// and, when offline, shows the persistent warning on that form.
    /// </summary>
    public void ApplyToWindow(BaseForm form)
    {
        if (!_started)
            return;
        form.SetApiOfflineOverlay(!_isReachable);
        if (!_isReachable)
        {
            AppNotificationService.ShowPersistentWarning(
                form,
                "API bağlantısı yok",
                "Sunucuya ulaşılamıyor. Bağlantı gelince ekran otomatik açılacak.");
        }
    }
}
