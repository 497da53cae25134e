/*
 * Runs a caller-supplied print job inside a modal overlay window and shows its progress, a
 * timestamped log and a final success or error state. RunAsync builds the dialog, starts the work
 * from the Loaded handler so it runs while ShowDialog is blocking, and passes the dialog itself to
 * the work so it can call Append, SetProgress, Complete or Fail. Those four marshal onto the
 * dispatcher, and Complete or Fail ends the busy phase that blocks every way of closing. The
 * returned bool is the success flag captured when the work finished, read after the user closes
 * the window.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using BRIVETIX.App.Components.Buttons;
using BRIVETIX.App.Components.Widgets;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Forms;

/// <summary>
/// Etiket basimi sirasinda acilan, ilerleme ve teknik hata ayiklama satirlari icin modal.
/// </summary>
public partial class FrmPrintProgressDialog : Window
{
    /// <summary>
    /// The whole log is kept as one string; the text box is reassigned from it on every entry, and
    /// the copy button falls back to it when the box is blank.
    /// </summary>
    private readonly StringBuilder _log = new();
    /// <summary>
    /// True until Complete runs; while true, Escape, backdrop clicks and CloseButton_Click refuse
    /// to close, and the footer close button stays disabled from the markup.
    /// </summary>
    private bool _isBusy = true;
    private bool _succeeded;

    private FrmPrintProgressDialog(string title)
    {
        InitializeComponent();
        Title = title;
        TitleText.Text = title;
        ApplyRunningVisual();
    }

    public bool Succeeded => _succeeded;
    public string LogText => _log.ToString();

    public static async Task<bool> RunAsync(
        Window? owner,
        string title,
        Func<FrmPrintProgressDialog, Task> work)
    {
        var dialog = new FrmPrintProgressDialog(title)
        {
            Owner = owner ?? Application.Current?.MainWindow
        };
        OverlayDialogWindowHelper.Attach(dialog);

        var completion = new TaskCompletionSource<bool>();
        dialog.Loaded += async (_, _) =>
        {
            try
            {
                // ConfigureAwait(true) keeps the continuation on the UI thread, where the fields
                // are written. If the work already called Complete or Fail, _isBusy is false and
                // the default completion is skipped.
                await work(dialog).ConfigureAwait(true);
                if (dialog._isBusy)
                    dialog.Complete(true, "Tamamlandı.");
            }
            catch (Exception ex)
            {
                dialog.Fail(ex, "Printer.ProgressDialog");
            }
            finally
            {
                // Set in finally so the awaited task always completes, whether the work returned
                // or threw, carrying _succeeded as it stood at that moment.
                completion.TrySetResult(dialog._succeeded);
            }
        };
        // Blocks until the user closes the window, which is only possible after the busy phase
        // ends; if the work called Complete and is still running, the await below waits for it to
        // return.
        dialog.ShowDialog();
        return await completion.Task.ConfigureAwait(true);
    }

    public void Append(string message)
    {
        Dispatcher.Invoke(() =>
        {
            // Each entry is stamped with local time, and a line break is added only when the log
            // already has text, so the log never starts with a blank line.
            var line = $"[{DateTime.Now:HH:mm:ss}] {message}";
            if (_log.Length > 0)
                _log.AppendLine();
            _log.Append(line);
            LogTextBox.Text = _log.ToString();
            StatusText.Text = message;
            LogScroll.ScrollToEnd();
        });
    }

    public void SetProgress(int current, int total, string? status = null)
    {
        Dispatcher.Invoke(() =>
        {
            // Total is floored at 1 to avoid dividing by zero, and the ratio is clamped to 0..1: 3
            // of 4 gives 0.75, 0 of 0 gives 0 and 5 of 4 gives 1.
            var max = Math.Max(total, 1);
            var fraction = Math.Clamp((double)current / max, 0d, 1d);
            ProgressBar.Progress = fraction;
            if (!string.IsNullOrWhiteSpace(status))
                StatusText.Text = status;
        });
    }

    public void Complete(bool success, string status)
    {
        Dispatcher.Invoke(() =>
        {
            _isBusy = false;
            _succeeded = success;
            ProgressBar.Progress = 1;
            StatusText.Text = status;
            // Append calls Dispatcher.Invoke again; on the UI thread that nested call runs inline.
            Append(success ? $"BAŞARILI: {status}" : $"SONUÇ: {status}");
            CloseFooterButton.IsEnabled = true;

            if (success)
                ApplySuccessVisual();
            else
                ApplyErrorVisual();
        });
    }

    public void Fail(Exception ex, string context)
    {
        Dispatcher.Invoke(() =>
        {
            // The exception goes to the app error log first, then into the visible log as message,
            // type, inner message and formatted detail, and the run ends as a failure through
            // Complete.
            var detail = AppErrorDetail.FromException(ex, context, ex.Message);
            AppErrorLog.Write(detail);
            Append($"HATA: {ex.Message}");
            if (!string.IsNullOrWhiteSpace(ex.GetType().FullName))
                Append($"Tür: {ex.GetType().FullName}");
            if (ex.InnerException is not null)
                Append($"İç hata: {ex.InnerException.Message}");
            Append("--- Teknik detay ---");
            Append(detail.ToDisplayText());
            Complete(false, ex.Message);
        });
    }

    private void ApplyRunningVisual()
    {
        StatusIconBorder.Background = PrintProgressDialogTokens.RunningIconBackgroundBrush;
        StatusIconText.Text = "\uE768";
        StatusIconText.Foreground = PrintProgressDialogTokens.RunningIconForegroundBrush;
    }

    private void ApplySuccessVisual()
    {
        StatusIconBorder.Background = PrintProgressDialogTokens.SuccessIconBackgroundBrush;
        StatusIconText.Text = "\uE73E";
        StatusIconText.Foreground = PrintProgressDialogTokens.SuccessIconForegroundBrush;
    }

    private void ApplyErrorVisual()
    {
        StatusIconBorder.Background = PrintProgressDialogTokens.ErrorIconBackgroundBrush;
        StatusIconText.Text = "\uE783";
        StatusIconText.Foreground = PrintProgressDialogTokens.ErrorIconForegroundBrush;
    }

    private void CopyButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            Clipboard.SetText(string.IsNullOrWhiteSpace(LogTextBox.Text) ? _log.ToString() : LogTextBox.Text);
            StatusText.Text = "Log panoya kopyalandı.";
        }
        catch (Exception ex)
        {
            Append($"Panoya kopyalama başarısız: {ex.Message}");
        }
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        if (_isBusy)
            return;

        DialogResult = _succeeded;
        Close();
    }

    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Escape)
            return;

        // Escape is marked handled even while busy, so the key is swallowed instead of reaching
        // other handlers.
        e.Handled = true;
        if (_isBusy)
            return;

        DialogResult = _succeeded;
        Close();
    }

    private void RootGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (_isBusy)
            return;

        // Only a click on the dimmed backdrop itself closes the window; clicks inside the card
        // never arrive here because CardBorder marks them handled.
        if (e.OriginalSource == RootGrid)
        {
            DialogResult = _succeeded;
            Close();
        }
    }

    private void CardBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
    }
}
