/*
 * Modal for editing a drug's dosing notes, sized to cover its owner window and returning one of
 * three outcomes through Show. The shell's buttons map to Save, RestoreDefault and CloseCancel,
 * and each one stores _result before closing. Show returns that field after ShowDialog, so a null
 * return means cancel or dismissal. Save carries the state built from the edited content, while
 * RestoreDefault carries a newly created default state and ignores any edits.
 */
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Forms;

public partial class FrmSizinTarifDuzenleOzellestirmeDialog : Window
{
    private readonly SizinTarifDuzenleOzellestirmeModalContent _content;
    /// <summary>
    /// Stays null unless Save or RestoreDefault runs, and is read by Show after the window has
    /// closed.
    /// </summary>
    private TarifOzellestirmeDialogResult? _result;

    private FrmSizinTarifDuzenleOzellestirmeDialog(
        string? drugName,
        TarifOzellestirmeState state,
        string? preferredLanguage)
    {
        InitializeComponent();
        _content = new SizinTarifDuzenleOzellestirmeModalContent(drugName, state, preferredLanguage);
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);

        ModalShell.ShellWidth = 752;
        ModalShell.Title = "İlaç Bilgisi Özelleştirme";
        ModalShell.Subtitle = "Aç / tok, açıklama ve U.V.H bilgilerini düzenleyin";
        ModalShell.Body = _content;
        ModalShell.ShowFooterStatus = false;
        ModalShell.ShowCancelButton = true;
        ModalShell.ShowSecondaryButton = true;
        ModalShell.CancelButtonText = "İptal";
        ModalShell.SecondaryButtonText = "Varsayılanı Getir";
        ModalShell.PrimaryButtonText = "Kaydet";
        ModalShell.FooterPadding = BRIVETIX.App.Constants.TarifOzellestirmeModalTokens.CompactFooterPadding;

        ModalShell.CloseClick += (_, _) => CloseCancel();
        ModalShell.CancelClick += (_, _) => CloseCancel();
        ModalShell.SecondaryClick += (_, _) => RestoreDefault();
        ModalShell.PrimaryClick += (_, _) => Save();
    }

    /// <summary>M3 shell — ana pencereyi kaplar.</summary>
    public static TarifOzellestirmeDialogResult? Show(
        Window owner,
        string? drugName,
        TarifOzellestirmeState state,
        string? preferredLanguage = null)
    {
        var window = new FrmSizinTarifDuzenleOzellestirmeDialog(drugName, state, preferredLanguage)
        {
            Owner = owner,
            Width = owner is { ActualWidth: > 0 } ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth,
            Height = owner is { ActualHeight: > 0 } ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight,
        };
        // The bool from ShowDialog is not used; _result alone tells the caller what was chosen,
        // and RestoreDefault differs from Save only in its Action value.
        window.ShowDialog();
        return window._result;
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
        // Clears any earlier result so that every dismissal path gives null from Show.
        _result = null;
        DialogResult = false;
        Close();
    }
}
