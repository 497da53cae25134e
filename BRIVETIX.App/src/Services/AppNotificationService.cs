/*
 * Shows the app's notices as WindowsNotification toasts: small borderless topmost windows stacked
 * upwards from the bottom-right corner of the work area, newest at the bottom. A toast closes by
 * itself after a few seconds, when it is clicked, or with its close button. A persistent warning
 * has no timer and there is at most one: showing it again only updates its texts, and
 * ClosePersistent removes it. When a notice carries an AppErrorDetail, the toast's details button
 * (shown in development) opens FrmErrorDetailDialog over the window the notice belongs to. Calls
 * from other threads are moved onto the UI dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using BRIVETIX.App.Components.Notifications;
using BRIVETIX.App.Forms;

namespace BRIVETIX.App.Services;

public static class AppNotificationService
{
    private static readonly TimeSpan GosterimSuresi = TimeSpan.FromSeconds(5);
    private const double ToastGenislik = 380;
    private const double Bosluk = 12;

    /// <summary>Open toasts in the order they were shown; the last one sits lowest.</summary>
    private static readonly List<Window> AcikToastlar = new();
    private static Window? _kaliciPencere;
    private static WindowsNotification? _kaliciKart;

    public static void ShowInfo(DependencyObject? owner, string title, string message, AppErrorDetail? detail = null) =>
        Show(owner, WindowsNotificationVariant.Info, title, message, detail, kalici: false);

    public static void ShowSuccess(DependencyObject? owner, string title, string message, AppErrorDetail? detail = null) =>
        Show(owner, WindowsNotificationVariant.Success, title, message, detail, kalici: false);

    public static void ShowWarning(DependencyObject? owner, string title, string message, AppErrorDetail? detail = null) =>
        Show(owner, WindowsNotificationVariant.Warning, title, message, detail, kalici: false);

    public static void ShowError(DependencyObject? owner, string title, string message, AppErrorDetail? detail = null) =>
        Show(owner, WindowsNotificationVariant.Error, title, message, detail, kalici: false);

    public static void ShowPersistentWarning(DependencyObject? owner, string title, string message) =>
        Show(owner, WindowsNotificationVariant.Warning, title, message, null, kalici: true);

    public static void ClosePersistent()
    {
        var app = System.Windows.Application.Current;
        if (app is null)
            return;

        if (!app.Dispatcher.CheckAccess())
        {
            app.Dispatcher.BeginInvoke(ClosePersistent);
            return;
        }

        _kaliciPencere?.Close();
    }

    private static void Show(DependencyObject? owner, WindowsNotificationVariant variant, string title, string message, AppErrorDetail? detail, bool kalici)
    {
        var app = System.Windows.Application.Current;
        if (app is null)
            return;

        if (!app.Dispatcher.CheckAccess())
        {
            app.Dispatcher.BeginInvoke(() => Show(owner, variant, title, message, detail, kalici));
            return;
        }

        var sahip = (owner is null ? null : Window.GetWindow(owner)) ?? app.MainWindow;

        if (kalici && _kaliciKart is not null)
        {
            _kaliciKart.Title = title;
            _kaliciKart.Message = message;
            return;
        }

        var kart = new WindowsNotification
        {
            Variant = variant,
            Title = title ?? string.Empty,
            Message = message ?? string.Empty,
            ErrorDetail = detail,
            Width = ToastGenislik,
        };

        var pencere = new Window
        {
            WindowStyle = WindowStyle.None,
            AllowsTransparency = true,
            Background = Brushes.Transparent,
            ResizeMode = ResizeMode.NoResize,
            ShowInTaskbar = false,
            ShowActivated = false,
            Topmost = true,
            WindowStartupLocation = WindowStartupLocation.Manual,
            Width = ToastGenislik,
            SizeToContent = SizeToContent.Height,
            Content = kart,
        };

        kart.NotificationClicked += (_, _) => pencere.Close();
        // The card's close button only collapses the card, so its window goes with it.
        kart.IsVisibleChanged += (_, _) =>
        {
            if (!kart.IsVisible && kart.Visibility != Visibility.Visible && pencere.IsVisible)
                pencere.Close();
        };
        kart.DetailsRequested += (_, _) =>
        {
            if (kart.ErrorDetail is { } d)
                FrmErrorDetailDialog.Open(sahip is { IsVisible: true } ? sahip : null, d);
        };

        pencere.SizeChanged += (_, _) => Yerlestir();
        pencere.Closed += (_, _) =>
        {
            AcikToastlar.Remove(pencere);
            if (ReferenceEquals(pencere, _kaliciPencere))
            {
                _kaliciPencere = null;
                _kaliciKart = null;
            }

            Yerlestir();
        };

        if (kalici)
        {
            _kaliciPencere = pencere;
            _kaliciKart = kart;
        }
        else
        {
            var zamanlayici = new DispatcherTimer { Interval = GosterimSuresi };
            zamanlayici.Tick += (_, _) =>
            {
                zamanlayici.Stop();
                pencere.Close();
            };
            zamanlayici.Start();
        }

        AcikToastlar.Add(pencere);
        Yerlestir();
        pencere.Show();
    }

    private static void Yerlestir()
    {
        var alan = SystemParameters.WorkArea;
        var alt = alan.Bottom - Bosluk;
        for (var i = AcikToastlar.Count - 1; i >= 0; i--)
        {
            var pencere = AcikToastlar[i];
            var yukseklik = pencere.ActualHeight > 0 ? pencere.ActualHeight : 72;
            pencere.Left = alan.Right - ToastGenislik - Bosluk;
            pencere.Top = alt - yukseklik;
            alt = pencere.Top - Bosluk;
        }
    }
}
