/*
 * Shows a borderless modal card that asks for a confirmation, a delete confirmation or a
 * UygulamaAyarKapsam choice, and returns the answer through static entry points. Each entry point
 * builds a new dialog, sets its owner (falling back to the main window), attaches the overlay
 * helper, fills the content and then blocks in ShowDialog. After the window closes, it reads a
 * private field. Buttons, Enter, Escape and a click on the transparent backdrop all lead to the
 * same few handlers, which set _confirmed or _kapsamChoice before closing. _kapsamMode decides
 * which of the two fields the confirm action writes.
 */
using System.Windows;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Forms
{
    public partial class FrmConfirmDialog : Window
    {
        /// <summary>
        /// Result of Confirm. It stays false for every way of closing except the confirm button or
        /// Enter outside kapsam mode.
        /// </summary>
        private bool _confirmed;
        /// <summary>
        /// True only after ApplyKapsamChoice. It makes the confirm button and Enter write Istemci
        /// into _kapsamChoice instead of setting _confirmed.
        /// </summary>
        private bool _kapsamMode;
        /// <summary>
        /// Result of ChooseKapsam. Null means the user cancelled, whether by button, Escape or
        /// backdrop click.
        /// </summary>
        private UygulamaAyarKapsam? _kapsamChoice;

        public FrmConfirmDialog()
        {
            InitializeComponent();
        }

        public static bool Confirm(
            Window? owner,
            string title,
            string message,
            string confirmText = "Evet",
            string cancelText = "Vazgeç",
            bool isDanger = false)
        {
            FrmConfirmDialog dialog = new();
            // If there is no owner and no current application, the owner stays null and the dialog
            // is shown unowned.
            dialog.Owner = owner ?? Application.Current?.MainWindow;
            OverlayDialogWindowHelper.Attach(dialog);
            dialog.ApplyContent(title, message, confirmText, cancelText, isDanger);
            // ShowDialog blocks until a handler closes the window, so the field read below already
            // holds the final answer.
            dialog.ShowDialog();
            return dialog._confirmed;
        }

        public static bool ConfirmDelete(
            Window? owner,
            string title,
            string message,
            string confirmText = "Sil",
            string cancelText = "Vazgeç")
        {
            // Only the danger styling and the default button texts differ from Confirm.
            return Confirm(owner, title, message, confirmText, cancelText, isDanger: true);
        }

        public static UygulamaAyarKapsam? ChooseKapsam(
            Window? owner,
            string title = "Kayıt kapsamı",
            string message = "Şablon ve tasarımı nereye kaydetmek istiyorsunuz?")
        {
            FrmConfirmDialog dialog = new();
            dialog.Owner = owner ?? Application.Current?.MainWindow;
            OverlayDialogWindowHelper.Attach(dialog);
            dialog.ApplyKapsamChoice(title, message);
            dialog.ShowDialog();
            // Istemci comes from the confirm button or Enter, Firma from FirmaButton, and null
            // from every cancel path.
            return dialog._kapsamChoice;
        }

        private void ApplyContent(
            string title,
            string message,
            string confirmText,
            string cancelText,
            bool isDanger)
        {
            // Clears kapsam state so the confirm button and Enter set _confirmed, and collapses
            // FirmaButton back to the two-button layout.
            _kapsamMode = false;
            _kapsamChoice = null;
            SetThreeButtonLayout(false);
            Title = title;
            TitleText.Text = title;
            MessageText.Text = message;
            CancelButton.ButtonContent = cancelText;
            ConfirmButton.ButtonContent = confirmText;

            // Both branches set the accent, both icon circles, the icon and the confirm button
            // colours, so the chosen styling fully replaces the XAML defaults.
            if (isDanger)
            {
                LeftAccent.Background = ConfirmDialogTokens.DangerAccentBrush;
                IconOuter.Fill = ConfirmDialogTokens.DangerIconOuterBrush;
                IconInner.Fill = ConfirmDialogTokens.DangerIconInnerBrush;
                IconView.Source = ConfirmDialogTokens.DeleteIconUri;
                ConfirmButton.Background = ConfirmDialogTokens.DangerConfirmBrush;
                ConfirmButton.BorderBrush = ConfirmDialogTokens.DangerConfirmBrush;
            }
            else
            {
                LeftAccent.Background = ConfirmDialogTokens.InfoAccentBrush;
                IconOuter.Fill = ConfirmDialogTokens.InfoIconOuterBrush;
                IconInner.Fill = ConfirmDialogTokens.InfoIconInnerBrush;
                IconView.Source = ConfirmDialogTokens.InfoIconUri;
                ConfirmButton.Background = ConfirmDialogTokens.InfoConfirmBrush;
                ConfirmButton.BorderBrush = ConfirmDialogTokens.InfoConfirmBrush;
            }
        }

        private void ApplyKapsamChoice(string title, string message)
        {
            _kapsamMode = true;
            _kapsamChoice = null;
            _confirmed = false;
            SetThreeButtonLayout(true);
            Title = title;
            TitleText.Text = title;
            MessageText.Text = message;
            // Kapsam mode always uses fixed button texts and the info styling; only the title and
            // message come from the caller.
            CancelButton.ButtonContent = "Vazgeç";
            FirmaButton.ButtonContent = "Firma";
            ConfirmButton.ButtonContent = "Bu istemci";
            LeftAccent.Background = ConfirmDialogTokens.InfoAccentBrush;
            IconOuter.Fill = ConfirmDialogTokens.InfoIconOuterBrush;
            IconInner.Fill = ConfirmDialogTokens.InfoIconInnerBrush;
            IconView.Source = ConfirmDialogTokens.InfoIconUri;
            ConfirmButton.Background = ConfirmDialogTokens.InfoConfirmBrush;
            ConfirmButton.BorderBrush = ConfirmDialogTokens.InfoConfirmBrush;
        }

        /// <summary>
        /// Collapsed, the button columns are *,12,0,0,*, so Cancel and Confirm split the row.
        /// Example: 440 card minus the 4 accent and 2×24 margin leaves 388, and (388−12)/2 gives
        /// 188 each. With three buttons, (388−24)/3 gives about 121 each.
        /// </summary>
        private void SetThreeButtonLayout(bool threeButtons)
        {
            FirmaButton.Visibility = threeButtons ? Visibility.Visible : Visibility.Collapsed;
            MidColumn.Width = threeButtons ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
            MidGapColumn.Width = threeButtons ? new GridLength(12) : new GridLength(0);
        }

        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            if (_kapsamMode)
            {
                _kapsamChoice = UygulamaAyarKapsam.Istemci;
                // Setting DialogResult ends ShowDialog; callers read _kapsamChoice, not the
                // DialogResult value.
                DialogResult = true;
                Close();
                return;
            }

            _confirmed = true;
            DialogResult = true;
            Close();
        }

        private void FirmaButton_Click(object sender, RoutedEventArgs e)
        {
            _kapsamChoice = UygulamaAyarKapsam.Firma;
            DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            CloseCancel();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            CloseCancel();
        }

        /// <summary>
        /// Shared cancel path. It clears both results so Confirm returns false and ChooseKapsam
        /// returns null, whichever mode is active.
        /// </summary>
        private void CloseCancel()
        {
            _confirmed = false;
            _kapsamChoice = null;
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Runs on the window's preview pass, so Enter and Escape act before the focused button
        /// sees the key. Enter behaves exactly like the confirm button.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                CloseCancel();
                return;
            }

            if (e.Key == System.Windows.Input.Key.Enter)
            {
                e.Handled = true;
                if (_kapsamMode)
                {
                    _kapsamChoice = UygulamaAyarKapsam.Istemci;
                    DialogResult = true;
                    Close();
                    return;
                }

                _confirmed = true;
                DialogResult = true;
                Close();
            }
        }

        private void RootGrid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Only a press on the transparent area itself cancels. Presses inside the card are
            // marked handled by CardBorder_MouseLeftButtonDown and never arrive here.
            if (ReferenceEquals(e.OriginalSource, RootGrid))
            {
                CloseCancel();
            }
        }

        private void CardBorder_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Stops presses inside the card from bubbling to RootGrid and closing the dialog.
            e.Handled = true;
        }
    }
}
