/*
 * Shows a modal window that places a content control inside a shared modal shell and hands one
 * outcome back to the caller. The constructor connects the shell's buttons to three paths. Save
 * and RestoreDefault both need a selected drug and store a result before closing. Close, cancel
 * and dismissal all go through CloseCancel. Show blocks on ShowDialog and returns whatever result
 * the chosen path left, so null means the user cancelled.
 */
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Forms;

public partial class FrmSizinTarifYeniOzellestirmeDialog : Window
{
    private readonly SizinTarifYeniOzellestirmeModalContent _content;
    private SizinTarifYeniOzellestirmeDialogResult? _result;

    private FrmSizinTarifYeniOzellestirmeDialog(string? preferredLanguage)
    {
        InitializeComponent();

        // The content starts from the default customisation state, the same state RestoreDefault
        // sends back.
        _content = new SizinTarifYeniOzellestirmeModalContent(
            "—",
            TarifOzellestirmeState.CreateDefault(),
            preferredLanguage);
        // Dismissal is sent to CloseCancel, so closing the window this way also leaves no result.
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);
        ModalShell.ShellWidth = 752d;
        ModalShell.Title = "İlaç Bilgisi Özelleştirme";
        ModalShell.Subtitle = "Aç / tok, açıklama ve U.V.H bilgilerini düzenleyin";
        ModalShell.Body = _content;
        ModalShell.ShowFooterStatus = false;
        ModalShell.ShowCancelButton = true;
        ModalShell.ShowSecondaryButton = true;
        ModalShell.CancelButtonText = "İptal";
        ModalShell.SecondaryButtonText = "Varsayılanı Getir";
        ModalShell.PrimaryButtonText = "Kaydet";
        ModalShell.FooterPadding = TarifOzellestirmeModalTokens.CompactFooterPadding;
        ModalShell.CloseClick += (_, _) => CloseCancel();
        ModalShell.CancelClick += (_, _) => CloseCancel();
        ModalShell.SecondaryClick += (_, _) => RestoreDefault();
        ModalShell.PrimaryClick += (_, _) => Save();
    }

    public static SizinTarifYeniOzellestirmeDialogResult? Show(Window? owner, string? preferredLanguage = null)
    {
        var dialog = new FrmSizinTarifYeniOzellestirmeDialog(preferredLanguage)
        {
            Owner = owner,
            Width = owner is null || owner.ActualWidth <= 0 ? SystemParameters.PrimaryScreenWidth : owner.ActualWidth,
            Height = owner is null || owner.ActualHeight <= 0 ? SystemParameters.PrimaryScreenHeight : owner.ActualHeight
        };
        dialog.ShowDialog();
        return dialog._result;
    }

    private void Save()
    {
        // Without a selected drug, only a warning is shown and the dialog stays open with no
        // result set.
        if (!_content.TryGetSelectedDrug(out var trnbilrf, out var stokadi))
        {
            AppNotificationService.ShowWarning(this, "Sizin Tarifleriniz", "Önce bir ilaç seçin.");
            return;
        }

        _result = new SizinTarifYeniOzellestirmeDialogResult(
            trnbilrf,
            stokadi,
            new TarifOzellestirmeDialogResult(
                TarifOzellestirmeDialogAction.Save,
                _content.BuildState()));
        DialogResult = true;
        Close();
    }

    private void RestoreDefault()
    {
        if (!_content.TryGetSelectedDrug(out var trnbilrf, out var stokadi))
        {
            AppNotificationService.ShowWarning(this, "Sizin Tarifleriniz", "Önce bir ilaç seçin.");
            return;
        }

        // A fresh default state is sent instead of the content's edits, so any unsaved changes are
        // dropped.
        _result = new SizinTarifYeniOzellestirmeDialogResult(
            trnbilrf,
            stokadi,
            new TarifOzellestirmeDialogResult(
                TarifOzellestirmeDialogAction.RestoreDefault,
                TarifOzellestirmeState.CreateDefault()));
        DialogResult = true;
        Close();
    }

    private void CloseCancel()
    {
        // Clearing the result makes Show return null on every cancel path.
        _result = null;
        DialogResult = false;
        Close();
    }
}
