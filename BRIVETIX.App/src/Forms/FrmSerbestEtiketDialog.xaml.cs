/*
 * Hosts the free-label content in a modal shell that covers its owner window and reports whether
 * the user asked to open a design. The content's OpenRequested event leads to ConfirmOpen, while
 * the shell's close button and the dismiss behaviour lead to CloseCancel; both set DialogResult
 * before closing, so Show returns true only after an open request.
 */
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

public partial class FrmSerbestEtiketDialog : Window
{
    private readonly SerbestEtiketModalContent _content = new();

    private FrmSerbestEtiketDialog()
    {
        InitializeComponent();
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);

        ModalShell.ShellWidth = 760;
        ModalShell.Title = "Serbest Etiket";
        ModalShell.Subtitle = "Serbest etiket tasarımlarınızı kaydedin, açın veya mevcut kaydın üzerine yazın.";
        ModalShell.Body = _content;
        ModalShell.ShowFooter = false;
        ModalShell.CloseClick += (_, _) => CloseCancel();
        _content.OpenRequested += (_, _) => ConfirmOpen();
    }

    /// <summary>M3 shell — ana pencereyi kaplar.</summary>
    public static bool Show(Window owner)
    {
        // Falls back to the primary screen size when the owner is null or not yet laid out (zero
        // width or height), so the overlay still gets a real size.
        var width = owner is { ActualWidth: > 0 } ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth;
        var height = owner is { ActualHeight: > 0 }
            ? owner.ActualHeight
            : SystemParameters.PrimaryScreenHeight;

        var window = new FrmSerbestEtiketDialog
        {
            Owner = owner,
            Width = width,
            Height = height,
        };
        return window.ShowDialog() == true;
    }

    private void ConfirmOpen()
    {
        DialogResult = true;
        Close();
    }

    private void CloseCancel()
    {
        DialogResult = false;
        Close();
    }
}
