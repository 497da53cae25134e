/*
 * Asks for a record name under a caller-given title, in a card over a transparent backdrop that
 * covers the owner. PromptName shows it modally and returns the trimmed text only when Save was
 * pressed and the text is not blank. Cancel, Escape and a click on the backdrop close it without a
 * result, and PromptName turns that into null.
 */
using System.Windows;
using System.Windows.Input;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

/// <summary>Majistral / raf / kargo etiket kayıt adı penceresi.</summary>
public partial class FrmMajistralKaydetDialog : Window
{
    public FrmMajistralKaydetDialog()
    {
        InitializeComponent();
    }

    public static string? PromptName(Window? owner, string title)
    {
        var dialog = new FrmMajistralKaydetDialog
        {
            Owner = owner ?? Application.Current?.MainWindow
        };
        dialog.TitleText.Text = title;
        OverlayDialogWindowHelper.Attach(dialog);
        dialog.Loaded += (_, _) => dialog.KayitAdiInput.Focus();
        return dialog.ShowDialog() == true
            ? dialog.KayitAdiInput.Text?.Trim() is { Length: > 0 } name ? name : null
            : null;
    }

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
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

    private void RootGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Only a click on the backdrop itself closes the window.
        if (ReferenceEquals(e.OriginalSource, RootGrid))
            Close();
    }

    private void CardBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
    }
}
