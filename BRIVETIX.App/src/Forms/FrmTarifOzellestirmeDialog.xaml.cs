/*
 * Shows a modal for editing a drug's usage and storage notes inside a shared modal shell and
 * returns the outcome through the static Show call. The constructor fills the shell's texts and
 * wires its four buttons. Save, RestoreDefault and CloseCancel each set _result, set DialogResult
 * and close, which lets ShowDialog return so Show can read _result. Save takes the edited state
 * from the body content, while RestoreDefault returns a fresh default state without reading the
 * body.
 */
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Forms;

/// <summary>
/// İlaç tarif özelleştirme dialogu — <see cref="BrivetixAppModalShell"/> + tarif özelleştirme gövdesi.
/// Sonuç <see cref="Show"/> dönüş değeriyle döner.
/// </summary>
public partial class FrmTarifOzellestirmeDialog : Window
{
    private readonly TarifOzellestirmeModalContent _content;
    /// <summary>
    /// Stays null unless Save or RestoreDefault runs, so every other way of closing makes Show
    /// return null.
    /// </summary>
    private TarifOzellestirmeDialogResult? _result;

    private FrmTarifOzellestirmeDialog(string drugName, TarifOzellestirmeState state)
    {
        InitializeComponent();

        _content = new TarifOzellestirmeModalContent(drugName, state);

        // Passes CloseCancel as the dismiss callback, so dismissals handled there end the same way
        // as the Cancel and close buttons.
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

    public static TarifOzellestirmeDialogResult? Show(Window? owner, string drugName, TarifOzellestirmeState state)
    {
        var dialog = new FrmTarifOzellestirmeDialog(drugName, state) { Owner = owner };
        // Matches the transparent window to the owner's rendered size; with no owner, or one not
        // yet laid out (ActualWidth 0), the primary screen size is used.
        dialog.Width = owner is { ActualWidth: > 0 } ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth;
        dialog.Height = owner is { ActualHeight: > 0 } ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight;
        dialog.ShowDialog();
        return dialog._result;
    }

    private void Save()
    {
        _result = new TarifOzellestirmeDialogResult(
            TarifOzellestirmeDialogAction.Save,
            _content.BuildState());
        DialogResult = true;
        Close();
    }

    private void RestoreDefault()
    {
        _result = new TarifOzellestirmeDialogResult(
            TarifOzellestirmeDialogAction.RestoreDefault,
            TarifOzellestirmeState.CreateDefault());
        DialogResult = true;
        Close();
    }

    private void CloseCancel()
    {
        _result = null;
        DialogResult = false;
        Close();
    }
}
