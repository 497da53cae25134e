/*
 * Lets the user pick one past prescription from a list shown in a modal shell sized to the owner
 * window. The primary button and the content's RowConfirmed event both go through ConfirmSelect,
 * which does nothing until the content has a selected row. A confirmed row is copied to
 * SelectedRow, and the window closes with DialogResult true. Show returns that row, or null after
 * cancel or close.
 */
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using System.Windows;

namespace BRIVETIX.App.Forms;

public partial class FrmGecmisRecetelerDialog : Window
{
    public GecmisReceteRowModel? SelectedRow { get; private set; }

    private readonly GecmisRecetelerModalContent _content = new();

    private FrmGecmisRecetelerDialog()
    {
        InitializeComponent();
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);

        ModalShell.ShellWidth = 601;
        ModalShell.Title = "Geçmiş Reçeteler";
        ModalShell.Subtitle = "Son 100 reçeteye kadar arama yapabilir ve seçim gerçekleştirebilirsiniz";
        ModalShell.Body = _content;
        ModalShell.ShowFooterStatus = false;
        ModalShell.ShowCancelButton = true;
        ModalShell.ShowSecondaryButton = false;
        ModalShell.CancelButtonText = "İptal";
        ModalShell.PrimaryButtonText = "Reçeteyi Seç";
        ModalShell.FooterPadding = GecmisRecetelerModalTokens.CompactFooterPadding;

        ModalShell.CloseClick += (_, _) => CloseCancel();
        ModalShell.CancelClick += (_, _) => CloseCancel();
        ModalShell.PrimaryClick += (_, _) => ConfirmSelect();
        // The content's RowConfirmed event confirms through the same path as the primary button,
        // including its null check.
        _content.RowConfirmed += (_, _) => ConfirmSelect();
    }

    public static GecmisReceteRowModel? Show(Window owner)
    {
        // A null owner, or one whose size is still 0, falls back to the primary screen dimensions.
        var width = owner != null && owner.ActualWidth > 0
            ? owner.ActualWidth
            : SystemParameters.PrimaryScreenWidth;
        var height = owner != null && owner.ActualHeight > 0
            ? owner.ActualHeight
            : SystemParameters.PrimaryScreenHeight;

        var win = new FrmGecmisRecetelerDialog
        {
            Owner = owner,
            Width = width,
            Height = height,
        };

        // SelectedRow is read only when DialogResult is true, so a cancel always yields null.
        return win.ShowDialog() == true ? win.SelectedRow : null;
    }

    private void ConfirmSelect()
    {
        var row = _content.SelectedRow;
        // With no row selected, the confirm is ignored and the dialog stays open.
        if (row == null)
            return;
        SelectedRow = row;
        DialogResult = true;
        Close();
    }

    private void CloseCancel()
    {
        DialogResult = false;
        Close();
    }
}
