/*
 * Drives a non-modal progress card for an update download and install, which callers feed through
 * SetProgress, SetIndeterminate and SetStatus after ShowForOwner. Every public method runs its
 * work through Dispatcher.Invoke, so a caller on a worker thread blocks until the UI has changed.
 * Three stage dots light up cumulatively from these calls. The window refuses every close until
 * ForceClose sets _allowClose.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using BRIVETIX.App.Components.Panels;
using BRIVETIX.App.Components.Widgets;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

/// <summary>
/// Güncelleme indirme / kurulum diyalogu.
/// </summary>
public partial class FrmUpdateDownloadDialog : Window
{
    /// <summary>
    /// Only ForceClose sets this; until then the Closing handler cancels every close request,
    /// including calls to Close.
    /// </summary>
    private bool _allowClose;

    private FrmUpdateDownloadDialog(string surum)
    {
        InitializeComponent();
        VersionChipText.Text = string.IsNullOrWhiteSpace(surum) ? "v—" : "v" + surum.Trim().TrimStart('v', 'V');
        Closing += (_, e) =>
        {
            if (!_allowClose)
                e.Cancel = true;
        };
        Loaded += (_, _) => SetStage(1);
    }

    /// <summary>Diyalogu sahibinin üzerinde açar ve giriş animasyonunu başlatır.</summary>
    public static FrmUpdateDownloadDialog ShowForOwner(Window? owner, string surum)
    {
        var dialog = new FrmUpdateDownloadDialog(surum)
        {
            Owner = owner ?? Application.Current?.MainWindow
        };
        OverlayDialogWindowHelper.Attach(dialog);
        // Show rather than ShowDialog, so this returns at once and the caller keeps the instance
        // to push progress and later call ForceClose.
        dialog.Show();
        dialog.BeginEntrance();
        return dialog;
    }

    public void SetProgress(double percent, string detail, string? status = null)
    {
        Dispatcher.Invoke(() =>
        {
            ChaseBar.IsIndeterminate = false;
            // Percent is clamped to 0–100: 123 becomes 100 and selects stage 2, and -5 becomes 0.
            // The text rounds but the stage test does not, so 99.6 shows "%100" yet keeps stage 1.
            var clamped = Math.Clamp(percent, 0, 100);
            ChaseBar.Progress = clamped / 100.0;
            DetailText.Text = detail;
            PercentText.Text = $"%{clamped:0}";
            // A null or blank status keeps the previous status text.
            if (!string.IsNullOrWhiteSpace(status))
                StatusText.Text = status;
            if (clamped >= 100)
                SetStage(2);
            else
                SetStage(1);
        });
    }

    public void SetIndeterminate(string status, string detail)
    {
        Dispatcher.Invoke(() =>
        {
            ChaseBar.IsIndeterminate = true;
            ChaseBar.Progress = 0.4;
            StatusText.Text = status;
            DetailText.Text = detail;
            PercentText.Text = "…";
            // Picks the stage from the status wording: text containing "Kurulum" selects stage 3,
            // text containing "Doğrul" or "dogrul" selects stage 2, and any other status leaves
            // the stage unchanged.
            if (status.Contains("Kurulum", StringComparison.OrdinalIgnoreCase) ||
                status.Contains("kurulum", StringComparison.OrdinalIgnoreCase))
                SetStage(3);
            else if (status.Contains("Doğrul", StringComparison.OrdinalIgnoreCase) ||
                     status.Contains("dogrul", StringComparison.OrdinalIgnoreCase))
                SetStage(2);
        });
    }

    public void SetStatus(string status) => Dispatcher.Invoke(() => StatusText.Text = status);

    public void ForceClose()
    {
        Dispatcher.Invoke(() =>
        {
            _allowClose = true;
            Close();
        });
    }

    private void SetStage(int stage)
    {
        // Stages are cumulative: stage 2 lights dots 1 and 2 and resets dot 3 to idle.
        ApplyStage(Stage1Dot, Stage1Text, stage >= 1);
        ApplyStage(Stage2Dot, Stage2Text, stage >= 2);
        ApplyStage(Stage3Dot, Stage3Text, stage >= 3);
    }

    private static void ApplyStage(System.Windows.Controls.Border dot, System.Windows.Controls.TextBlock text, bool active)
    {
        dot.Background = active ? UpdateDownloadDialogTokens.StageActiveBrush : UpdateDownloadDialogTokens.StageIdleBrush;
        text.Foreground = active ? UpdateDownloadDialogTokens.StageActiveBrush : UpdateDownloadDialogTokens.SubtitleForegroundBrush;
        text.FontWeight = active ? FontWeights.SemiBold : FontWeights.Normal;
    }

    private void BeginEntrance()
    {
        CardBorder.Opacity = 0;
        // The scale transform is set before its ScaleX and ScaleY are animated, and the 0.5, 0.5
        // origin scales the card about its centre.
        CardBorder.RenderTransform = new System.Windows.Media.ScaleTransform(0.96, 0.96);
        CardBorder.RenderTransformOrigin = new Point(0.5, 0.5);

        var fade = new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(220))
        {
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
        };
        var scale = new DoubleAnimation(0.96, 1, TimeSpan.FromMilliseconds(260))
        {
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
        };
        CardBorder.BeginAnimation(OpacityProperty, fade);
        ((System.Windows.Media.ScaleTransform)CardBorder.RenderTransform).BeginAnimation(
            System.Windows.Media.ScaleTransform.ScaleXProperty, scale);
        ((System.Windows.Media.ScaleTransform)CardBorder.RenderTransform).BeginAnimation(
            System.Windows.Media.ScaleTransform.ScaleYProperty, scale.Clone());
    }

    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Swallows Escape and Key.System, the key WPF reports for Alt combinations such as Alt+F4,
        // so the keyboard cannot dismiss the dialog.
        if (e.Key == Key.Escape || e.Key == Key.System)
            e.Handled = true;
    }
}
