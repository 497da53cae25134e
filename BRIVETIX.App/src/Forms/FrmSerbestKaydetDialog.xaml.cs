/*
 * Overlay window that asks for a record name. PromptName shows it modally and returns the trimmed
 * text only when Save was pressed and the text is non-blank. Escape, the close mark, or a click on
 * the transparent backdrop close the window without setting DialogResult, so ShowDialog returns
 * false and the result is null.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

public partial class FrmSerbestKaydetDialog : Window
{
    public FrmSerbestKaydetDialog()
    {
        InitializeComponent();
    }

    public static string? PromptName(Window? owner)
    {
        var dialog = new FrmSerbestKaydetDialog
        {
            Owner = owner ?? Application.Current?.MainWindow,
        };
        OverlayDialogWindowHelper.Attach(dialog);
        // Example: "  Etiket 1 " yields "Etiket 1", while "   " trims to an empty string and
        // yields null even though Save was pressed.
        return dialog.ShowDialog() == true
            ? dialog.KayitAdiInput.Text?.Trim() is { Length: > 0 } name ? name : null
            : null;
    }

    public static void Show(Window? owner)
    {
        _ = PromptName(owner);
    }

    private void CardBorder_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (CardBorder.ActualWidth <= 0 || CardBorder.ActualHeight <= 0)
        {
            return;
        }

        const double r = 16;
        // CornerRadius rounds only the border's own background, so this clip stops the children
        // from drawing over the rounded corners; it is rebuilt on every size change.
        CardBorder.Clip = new System.Windows.Media.RectangleGeometry(
            new Rect(0, 0, CardBorder.ActualWidth, CardBorder.ActualHeight),
            r,
            r);
    }

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }

    private void CloseButton_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
        Close();
    }

    private void KayitAdiInput_TextChanged(object sender, TextChangedEventArgs e)
    {
        KayitAdiPlaceholder.Visibility = string.IsNullOrEmpty(KayitAdiInput.Text)
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
        if (e.Key == System.Windows.Input.Key.Escape)
        {
            e.Handled = true;
            Close();
        }
    }

    private void RootGrid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        // Only a click on the grid itself, the backdrop, closes the window; clicks inside the card
        // are marked handled by CardBorder_MouseLeftButtonDown and do not bubble up here.
        if (e.OriginalSource == RootGrid)
        {
            Close();
        }
    }

    private void CardBorder_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
    }
}
