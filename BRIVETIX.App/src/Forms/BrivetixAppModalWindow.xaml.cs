/*
 * Hosts a BrivetixAppModalShell in a dialog window sized to cover its owner, lets the caller fill
 * in the shell through a callback, and then shows it modally. The attached dismiss behavior, the
 * shell's close button and its cancel button all end the dialog with a false result.
 */
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms
{
    /// <summary>Modal pencereler için ortak kabuk penceresi.</summary>
    public partial class BrivetixAppModalWindow : Window
    {
        public BrivetixAppModalShell Shell => ModalShell;

        public BrivetixAppModalWindow()
        {
            InitializeComponent();

            BrivetixAppModalDismissBehavior.Attach(
                this,
                ModalShell,
                () => CloseWithResult(false));

            ModalShell.CloseClick += (_, _) => CloseWithResult(false);
            ModalShell.CancelClick += (_, _) => CloseWithResult(false);
        }

        public static bool? Show(Window owner, System.Action<BrivetixAppModalShell> configure)
        {
            var window = new BrivetixAppModalWindow
            {
                Owner = owner,
                Width = owner?.ActualWidth > 0 ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth,
                Height = owner?.ActualHeight > 0 ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight
            };

            configure(window.ModalShell);

            return window.ShowDialog();
        }

        private void CloseWithResult(bool? result)
        {
            DialogResult = result;
            Close();
        }
    }
}
