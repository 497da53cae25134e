/*
 * Sends drug-information feedback for one barcode, and allows it only when the server reports no
 * open feedback for that barcode under this client key. ShowAsync first rejects a blank barcode,
 * then asks the API for the feedback status. It returns false with a notice when that check fails,
 * when feedback is already open, or when an exception occurs; only after that does it build and
 * show the modal. Inside the modal, ConfirmSendAsync checks that something was selected or typed,
 * builds the request from the content with the client key and the trimmed barcode, and closes with
 * DialogResult true when the API accepts it.
 */
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Forms;

public partial class FrmGeriBildirimDialog : Window
{
    private readonly string _barkod;
    private readonly string? _drugTitle;
    /// <summary>
    /// Blocks a second send while one is awaiting the API.
    /// </summary>
    private bool _isBusy;

    private readonly GeriBildirimModalContent _content = new();

    private FrmGeriBildirimDialog(string barkod, string? drugTitle)
    {
        InitializeComponent();
        _barkod = barkod?.Trim() ?? string.Empty;
        // A null title becomes an empty string, so the subtitle check treats null and blank alike.
        _drugTitle = drugTitle?.Trim() ?? string.Empty;
        BRIVETIX.App.Helpers.BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);

        ModalShell.ShellWidth = 824;
        ModalShell.Title = "Geri Bildirim";
        ModalShell.Subtitle = string.IsNullOrWhiteSpace(_drugTitle)
            ? "İlaç bilgileriyle ilgili hataları veya önerilerinizi bize iletin"
            : $"{_drugTitle} — ilaç bilgileriyle ilgili hataları veya önerilerinizi bize iletin";
        ModalShell.Body = _content;
        ModalShell.ShowFooterStatus = false;
        ModalShell.ShowCancelButton = true;
        ModalShell.ShowSecondaryButton = false;
        ModalShell.CancelButtonText = "İptal";
        ModalShell.PrimaryButtonText = "Gönder";
        ModalShell.FooterPadding = GeriBildirimModalTokens.FooterPadding;

        ModalShell.CloseClick += (_, _) => CloseCancel();
        ModalShell.CancelClick += (_, _) => CloseCancel();
        // The task is discarded, so ConfirmSendAsync has to catch its own exceptions, which its
        // try block does for the send itself.
        ModalShell.PrimaryClick += (_, _) => _ = ConfirmSendAsync();
    }

    public static async Task<bool> ShowAsync(Window owner, string barkod, string? drugTitle = null)
    {
        // parent is used only for notifications; the dialog's Owner below is still the original
        // owner, which may be null.
        var parent = owner ?? Application.Current?.MainWindow;

        if (string.IsNullOrWhiteSpace(barkod))
        {
            if (parent != null)
                AppNotificationService.ShowWarning(parent, "Geri bildirim",
                    "Barkod bulunamadı; geri bildirim gönderilemez.");
            return false;
        }

        var barkodTrim = barkod.Trim();

        try
        {
            // The status check runs before any window is created, so a barcode that already has
            // open feedback never shows the form.
            var durum = await AppContext.Current.Api.GetClientIlacGeriBildirimDurumAsync(
                new ClientIlacGeriBildirimDurumRequest
                {
                    IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                    Barkod = barkodTrim,
                });
            if (!durum.Success)
            {
                if (parent != null)
                    AppNotificationService.ShowWarning(parent, "Geri bildirim",
                        string.IsNullOrWhiteSpace(durum.Message)
                            ? "Geri bildirim durumu kontrol edilemedi."
                            : durum.Message);
                return false;
            }

            // A null Data is treated as having no open feedback, and the form opens.
            if (durum.Data?.HasOpenFeedback == true)
            {
                if (parent != null)
                    AppNotificationService.ShowInfo(parent, "Geri bildirim",
                        "Bu ilaç için firmanız adına henüz incelenmemiş bir geri bildirim zaten gönderilmiş. " +
                        "İnceleme tamamlanmadan yeni bildirim gönderilemez.");
                return false;
            }
        }
        catch (Exception ex)
        {
            // Any exception from the status call shows its message and returns false without
            // opening the form.
            if (parent != null)
                AppNotificationService.ShowError(parent, "Geri bildirim", ex.Message);
            return false;
        }

        // Width and height follow the owner's actual size and fall back to the primary screen when
        // the owner is null or not yet measured.
        var win = new FrmGeriBildirimDialog(barkodTrim, drugTitle)
        {
            Owner = owner,
            Width = owner != null && owner.ActualWidth > 0 ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth,
            Height = owner != null && owner.ActualHeight > 0 ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight,
        };
        // True only when ConfirmSendAsync closed the window after a successful API response.
        return win.ShowDialog() == true;
    }

    private async Task ConfirmSendAsync()
    {
        if (_isBusy)
            return;

        // This check runs before the busy flag is set, so a rejected attempt leaves the form fully
        // usable.
        if (!_content.HasAnySelectionOrDescription())
        {
            AppNotificationService.ShowWarning(this, "Geri bildirim",
                "En az bir bildirim türü seçin veya açıklama yazın.");
            return;
        }

        _isBusy = true;
        // Only the shell is disabled, not the window; the finally block re-enables it after
        // success, failure or an exception.
        ModalShell.IsEnabled = false;

        try
        {
            var request = _content.BuildRequest(AppContext.Current.IstemciAnahtar, _barkod);

            var response = await AppContext.Current.Api.CreateClientIlacGeriBildirimAsync(request);
            // On an unsuccessful response the form stays open with the server message, or a
            // default text, so the user can retry.
            if (!response.Success)
            {
                AppNotificationService.ShowWarning(this, "Geri bildirim",
                    string.IsNullOrWhiteSpace(response.Message)
                        ? "Geri bildirim gönderilemedi."
                        : response.Message);
                return;
            }

            AppNotificationService.ShowSuccess(this, "Geri bildirim",
                string.IsNullOrWhiteSpace(response.Message)
                    ? "Geri bildirim firmanız adına kaydedildi."
                    : response.Message);
            DialogResult = true;
            Close();
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(this, "Geri bildirim", ex.Message);
        }
        finally
        {
            _isBusy = false;
            ModalShell.IsEnabled = true;
        }
    }

    private void CloseCancel()
    {
        DialogResult = false;
        Close();
    }
}
