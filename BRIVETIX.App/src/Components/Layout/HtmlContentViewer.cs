/*
 * Shows an HTML body in a WebView2. SetHtml keeps the latest body and shows it as soon as the
 * browser core is ready; Clear blanks the view. When the WebView2 runtime cannot start, the body
 * is shown as plain text instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using Microsoft.Web.WebView2.Wpf;

namespace BRIVETIX.App.Components.Layout;

public class HtmlContentViewer : Border
{
    private readonly WebView2 _webView = new() { MinHeight = 400 };
    private string _html = string.Empty;
    private bool _initStarted;

    public HtmlContentViewer()
    {
        Child = _webView;
    }

    public void SetHtml(string? html)
    {
        _html = html ?? string.Empty;
        Show();
    }

    public void Clear() => SetHtml(string.Empty);

    private async void Show()
    {
        if (Child is TextBlock fallback)
        {
            fallback.Text = BilgilendirmeHtmlHelper.ToPlainText(_html);
            return;
        }

        if (_webView.CoreWebView2 is null)
        {
            if (_initStarted)
                return;

            _initStarted = true;
            try
            {
                await _webView.EnsureCoreWebView2Async();
            }
            catch (Exception)
            {
                Child = new TextBlock { TextWrapping = TextWrapping.Wrap };
            }

            // The body may have changed while the core started, so the latest one is shown.
            Show();
            return;
        }

        _webView.NavigateToString(
            "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><style>body{font-family:'Segoe UI',sans-serif;font-size:14px;color:#191C1E;margin:0}</style></head><body>"
            + _html
            + "</body></html>");
    }
}
