/*
 * Shows a profile photo enlarged in a modal circle and reports whether the user just closed it or
 * asked to change it. When canEdit is false, the change and text close buttons are hidden, photo
 * clicks do nothing and the hover hint never appears, which leaves the ✕ button and Escape as the
 * ways out. Result is set only on those paths; any other close leaves it at its default.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Components.Buttons;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

public partial class FrmProfilFotoViewDialog : Window
{
    private readonly bool _canEdit;

    public FrmProfilFotoViewDialogResult Result { get; private set; }

    private FrmProfilFotoViewDialog(ImageSource? imageSource, bool canEdit)
    {
        _canEdit = canEdit;
        InitializeComponent();

        // A null source leaves the brush empty, so the circle shows nothing.
        if (imageSource is not null)
            PreviewImageBrush.ImageSource = imageSource;

        ChangeButton.Visibility = canEdit ? Visibility.Visible : Visibility.Collapsed;
        CloseTextButton.Visibility = canEdit ? Visibility.Visible : Visibility.Collapsed;
        PhotoHost.Cursor = canEdit ? System.Windows.Input.Cursors.Hand : System.Windows.Input.Cursors.Arrow;
    }

    public static FrmProfilFotoViewDialogResult Open(Window? owner, ImageSource? imageSource, bool canEdit)
    {
        var dialog = new FrmProfilFotoViewDialog(imageSource, canEdit)
        {
            Owner = owner ?? Application.Current.MainWindow
        };
        OverlayDialogWindowHelper.Attach(dialog);
        dialog.ShowDialog();
        return dialog.Result;
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        Result = FrmProfilFotoViewDialogResult.Closed;
        Close();
    }

    private void ChangeButton_Click(object sender, RoutedEventArgs e)
    {
        RequestChange();
    }

    private void PhotoHost_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (!_canEdit)
            return;

        // Marked handled so the click goes no further once it has triggered the change request.
        e.Handled = true;
        RequestChange();
    }

    private void PhotoHost_MouseEnter(object sender, MouseEventArgs e)
    {
        if (_canEdit)
            EditHintOverlay.Visibility = Visibility.Visible;
    }

    private void PhotoHost_MouseLeave(object sender, MouseEventArgs e)
    {
        EditHintOverlay.Visibility = Visibility.Collapsed;
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == System.Windows.Input.Key.Escape)
            CloseButton_Click(sender, e);
    }

    private void RequestChange()
    {
        // The edit check sits here as well so that every caller is guarded, not only the photo
        // click.
        if (!_canEdit)
            return;

        Result = FrmProfilFotoViewDialogResult.ChangeRequested;
        Close();
    }
}
