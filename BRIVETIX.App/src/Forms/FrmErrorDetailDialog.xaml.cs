/*
 * Shows an error's user message as the title, with a fallback when it is blank, plus its context
 * and full detail text, and offers copy and close buttons. Open blocks until the dialog is closed.
 */
using System.Windows;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Forms;

public partial class FrmErrorDetailDialog : Window
{
    private readonly AppErrorDetail _detail;

    private FrmErrorDetailDialog(AppErrorDetail detail)
    {
        _detail = detail;
        InitializeComponent();

        TitleText.Text = string.IsNullOrWhiteSpace(detail.UserMessage) ? "Hata Detayi" : detail.UserMessage;
        ContextText.Text = detail.Context;
        DetailTextBox.Text = detail.ToDisplayText();
    }

    public static void Open(Window? owner, AppErrorDetail detail)
    {
        var window = new FrmErrorDetailDialog(detail);
        window.Owner = owner;
        window.ShowDialog();
    }

    private void CopyButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The text is rebuilt from the stored detail and not taken from the text box, and any
            // clipboard exception is ignored so the dialog stays usable.
            Clipboard.SetText(_detail.ToDisplayText());
        }
        catch
        {
        }
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }
}
