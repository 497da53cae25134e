/*
 * Asks for a record name in a card over a transparent backdrop and returns it through PromptName.
 * Only the Save button sets DialogResult to true. The close mark, Escape and a click on the
 * backdrop just close the window, and PromptName turns that into null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

/// <summary>Yerli Ürün kayıt adı penceresi.</summary>
public partial class FrmYerliUrunKaydetDialog : Window
{
    public FrmYerliUrunKaydetDialog()
    {
        InitializeComponent();
    }

    public static string? PromptName(Window? owner)
    {
        var dialog = new FrmYerliUrunKaydetDialog
        {
            Owner = owner ?? Application.Current?.MainWindow
        };
        OverlayDialogWindowHelper.Attach(dialog);
        // The text is trimmed and an empty result becomes null, so "  abc " returns "abc" and "
        // " returns null.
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
            return;
        // Clips the contents to the card's rounded outline using the same 16 radius as its
        // CornerRadius; zero sizes reported before layout are skipped above.
        const double radius = 16d;
        CardBorder.Clip = new System.Windows.Media.RectangleGeometry(
            new Rect(0, 0, CardBorder.ActualWidth, CardBorder.ActualHeight),
            radius, radius);
    }

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }

    private void CloseButton_Click(object sender, MouseButtonEventArgs e)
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

    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Escape)
            return;

        e.Handled = true;
        Close();
    }

    private void RootGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Only clicks that land on the backdrop itself close the window.
        if (ReferenceEquals(e.OriginalSource, RootGrid))
            Close();
    }

    private void CardBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Marks clicks inside the card as handled so they do not bubble up to the backdrop
        // handler.
        e.Handled = true;
    }
}
