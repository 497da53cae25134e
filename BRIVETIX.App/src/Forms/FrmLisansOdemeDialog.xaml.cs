/*
 * Shows the licence payment page of an order in WebView2, over its owner. The page reports its
 * outcome to the app with window.chrome.webview.postMessage: "odeme-tamamlandi" once the payment
 * has gone through and "havale-kaydedildi" once a bank-transfer notice has been recorded; either
 * message closes the window. Show returns true only for a completed payment and tells the caller
 * through havaleKaydedildi whether a transfer was recorded. The close mark and Escape close the
 * window with neither.
 */
using System.Windows;
using System.Windows.Input;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Services;
using Microsoft.Web.WebView2.Core;

namespace BRIVETIX.App.Forms;

public partial class FrmLisansOdemeDialog : Window
{
    private readonly string _odemeUrl;
    private bool _odemeTamamlandi;
    private bool _havaleKaydedildi;

    private FrmLisansOdemeDialog(string odemeUrl)
    {
        InitializeComponent();
        _odemeUrl = odemeUrl;
        Loaded += async (_, _) => await NavigateAsync();
    }

    public static bool Show(Window? owner, string odemeUrl, out bool havaleKaydedildi)
    {
        var dialog = new FrmLisansOdemeDialog(odemeUrl)
        {
            Owner = owner ?? Application.Current?.MainWindow
        };
        OverlayDialogWindowHelper.Attach(dialog);
        dialog.ShowDialog();
        havaleKaydedildi = dialog._havaleKaydedildi;
        return dialog._odemeTamamlandi;
    }

    private async Task NavigateAsync()
    {
        try
        {
            await OdemeWebView.EnsureCoreWebView2Async();
            OdemeWebView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;
            OdemeWebView.CoreWebView2.Navigate(_odemeUrl);
        }
        catch (Exception ex)
        {
            // Without the WebView2 runtime the page cannot open; the window closes with no result.
            var errorDetail = AppErrorDetail.FromException(ex, "FrmLisansOdemeDialog.Navigate", "Odeme sayfasi acilamadi.");
            AppNotificationService.ShowError(Owner, "Lisans Yenileme", "Odeme sayfasi acilamadi.", errorDetail);
            Close();
        }
    }

    private void CoreWebView2_WebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
    {
        // The JSON form of a string message is the quoted string; reading it never throws.
        switch (e.WebMessageAsJson)
        {
            case "\"odeme-tamamlandi\"":
                _odemeTamamlandi = true;
                Close();
                break;
            case "\"havale-kaydedildi\"":
                _havaleKaydedildi = true;
                Close();
                break;
        }
    }

    private void CloseButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        Close();
    }

    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Escape)
            return;

        e.Handled = true;
        Close();
    }
}
