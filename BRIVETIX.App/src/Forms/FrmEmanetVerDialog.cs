/*
 * Runs the dialog where staff pick which prescribed medicines to hold for a patient and enter a
 * dd.MM.yyyy date. The dialog then sends one save request to the server and prints labels once the
 * server accepts it. Show is the entry point: it refuses an empty list, sizes the dialog to its
 * owner, and returns true only when the record was saved. ConfirmAsync and CloseCancel share the
 * _isBusy flag, so the dialog cannot be closed or submitted again while saving or printing runs. A
 * print failure after a successful save still closes the dialog with true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Forms;

public partial class FrmEmanetVerDialog : Window
{
    /// <summary>
    /// The tr-TR culture is used only to parse the date typed in the dd.MM.yyyy format named in the
    /// warning text.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    private readonly EmanetModalContent _content = new();
    private readonly int? _receteNo;
    private readonly string? _eReceteNumara;
    private readonly string? _pharmacyHeader;
    /// <summary>
    /// Stays true for the whole save-and-print run; a second primary click and every cancel path
    /// return early while it is set.
    /// </summary>
    private bool _isBusy;

    private FrmEmanetVerDialog(
        IEnumerable<EmanetDrugItemModel> drugs,
        int? receteNo,
        string? eReceteNumara,
        string? pharmacyHeader)
    {
        InitializeComponent();
        _receteNo = receteNo;
        _eReceteNumara = eReceteNumara;
        _pharmacyHeader = pharmacyHeader;
        // The behavior is handed CloseCancel, so dismissing the dialog this way passes the same
        // busy check as the buttons.
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);
        ModalShell.ShellWidth = 672;
        ModalShell.Title = "Emanet Ver";
        ModalShell.Subtitle = string.Empty;
        ModalShell.Body = _content;
        ModalShell.ShowFooterStatus = false;
        ModalShell.ShowCancelButton = true;
        ModalShell.ShowSecondaryButton = false;
        ModalShell.CancelButtonText = "İptal";
        ModalShell.PrimaryButtonText = "Emanet Ver";
        ModalShell.FooterPadding = EmanetModalTokens.FooterPadding;

        _content.SetDrugs(drugs);

        ModalShell.CloseClick += (_, _) => CloseCancel();
        ModalShell.CancelClick += (_, _) => CloseCancel();
        // The task is discarded because ConfirmAsync reports failures from the request and
        // printing itself.
        ModalShell.PrimaryClick += (_, _) => _ = ConfirmAsync();
    }

    public static bool Show(
        Window? owner,
        IEnumerable<EmanetDrugItemModel>? drugs = null,
        int? receteNo = null,
        string? eReceteNumara = null,
        string? pharmacyHeader = null)
    {
        // A null drugs argument becomes an empty list, so null and empty both end in the warning
        // and a false result.
        var defaultList = drugs?.ToList() ?? new List<EmanetDrugItemModel>();
        var list = defaultList;

        if (list.Count == 0)
        {
            // The warning goes to the main window when there is no owner; if neither window
            // exists, no message is shown.
            var owner2 = owner ?? Application.Current?.MainWindow!;
            if (owner2 is not null)
            {
                AppNotificationService.ShowWarning(owner2, "Emanet Ver", "Emanet verilecek ilaç bulunamadı.");
            }

            return false;
        }

        var dlg = new FrmEmanetVerDialog(list, receteNo, eReceteNumara, pharmacyHeader);
        dlg.Owner = owner;
        // The dialog covers the owner's area, or the primary screen when there is no owner or the
        // owner has not been laid out yet (ActualWidth of 0).
        dlg.Width = owner is not null && owner.ActualWidth > 0 ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth;
        dlg.Height = owner is not null && owner.ActualHeight > 0 ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight;

        // A null dialog result is treated as false.
        return dlg.ShowDialog().GetValueOrDefault();
    }

    private async Task ConfirmAsync()
    {
        if (_isBusy)
        {
            return;
        }

        var selected = _content.SelectedDrugs;
        if (selected.Count == 0)
        {
            AppNotificationService.ShowWarning(this, "Emanet Ver", "En az bir ilaç seçmelisiniz.");
            return;
        }

        // Null or blank text fails the exact parse and shows the format warning, and the dialog
        // stays open.
        if (!DateTime.TryParseExact(
                _content.DateText?.Trim(),
                "dd.MM.yyyy",
                Tr,
                DateTimeStyles.None,
                out var endDate))
        {
            AppNotificationService.ShowWarning(this, "Emanet Ver", "Geçerli bir tarih girin (gg.aa.yyyy).");
            return;
        }

        // True sends KuralTip 0 (hold until the date) and false sends 1 (hold from the date).
        var isUntilDate = _content.IsUntilDateRule;

        // Disabling the shell together with setting the busy flag blocks further input until the
        // finally block restores both.
        _isBusy = true;
        ModalShell.IsEnabled = false;

        try
        {
            // Each selected medicine is sent only as its name, form and barcode, and Tarih keeps
            // no time part.
            var request = new ClientEmanetVerRequest
            {
                IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                KuralTip = isUntilDate ? (byte)0 : (byte)1,
                Tarih = endDate.Date,
                ReceteNo = _receteNo,
                EReceteNumara = _eReceteNumara,
                Ilaclar = selected.Select(d => new ClientEmanetIlacItemRequest
                {
                    IlacAd = d.Name,
                    IlacForm = d.Form,
                    Barkod = d.Barkod
                }).ToList()
            };

            var response = await AppContext.Current.Api.CreateClientEmanetVerAsync(request);
            // On a rejected save the dialog stays open with the server's message or a fallback,
            // and the finally block re-enables it for another try.
            if (!response.Success)
            {
                AppNotificationService.ShowWarning(this, "Emanet Ver", string.IsNullOrWhiteSpace(response.Message) ? "Emanet kaydı oluşturulamadı." : response.Message);
                return;
            }

            AppNotificationService.ShowInfo(this, "Emanet Ver", "Emanet kaydı oluşturuldu. Etiketler yazdırılıyor.");

            // Printing has its own catch because the record is already saved, so a print error
            // becomes a warning and not a failed save.
            try
            {
                await EmanetEtiketPrintService.PrintAsync(
                    selected,
                    isUntilDate,
                    endDate,
                    _pharmacyHeader,
                    this);
                AppNotificationService.ShowSuccess(this, "Emanet Ver", $"{selected.Count} ilaç için emanet kaydı ve yazdırma tamamlandı.");
            }
            catch (Exception printEx)
            {
                AppNotificationService.ShowWarning(
                    this,
                    "Emanet Ver",
                    string.IsNullOrWhiteSpace(printEx.Message)
                        ? "Kayıt tamamlandı ancak yazdırma başarısız."
                        : $"Kayıt tamamlandı. Yazdırma: {printEx.Message}");
            }

            // This runs whether printing succeeded or not, and Close happens while _isBusy is
            // still true.
            DialogResult = true;
            Close();
        }
        catch (Exception ex)
        {
            // Failures while building or sending the request leave the dialog open with no
            // DialogResult set.
            AppNotificationService.ShowError(this, "Emanet Ver", ex.Message);
        }
        finally
        {
            _isBusy = false;
            ModalShell.IsEnabled = true;
        }
    }

    private void CloseCancel()
    {
        if (_isBusy)
        {
            return;
        }

        DialogResult = false;
        Close();
    }
}
