/*
 * Shows a full-window modal label designer and saves the edited design either for this workstation
 * or for the whole firm. Show sizes the window to the owner or the primary screen, loads the label
 * type and existing document into the body content, and then blocks on ShowDialog. The secondary
 * and primary footer buttons both call SaveAndCloseAsync, each with a different scope. A save
 * serializes a clone of the content's document through the settings service; only on success does
 * it store that clone in _result and close with DialogResult true, which Show turns into a result
 * record.
 */
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Forms;

/// <summary>
/// Tam ekran modal etiket tasarlayicisi. Kaydet kapatir; iptal etikete dokunmaz.
/// </summary>
public partial class FrmEtiketTasarlaDialog : Window
{
    /// <summary>
    /// Built only after a successful save; ActiveUserTemplateId is read from the content after the
    /// window has already closed.
    /// </summary>
    public sealed record EtiketTasarlaDialogResult(LabelDesignDocument Document, string? ActiveUserTemplateId);

    /// <summary>
    /// Assigned only after the settings service reports success, and Show requires it to be
    /// non-null as well as DialogResult true.
    /// </summary>
    private LabelDesignDocument? _result;
    /// <summary>
    /// Stops a second save from starting through the other footer button or a repeated click while
    /// the first await is pending; CloseCancel also checks it.
    /// </summary>
    private bool _saving;

    private readonly EtiketTasarlaModalContent _content = new();

    private FrmEtiketTasarlaDialog()
    {
        InitializeComponent();
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);

        ModalShell.ShellWidth = 1280;
        ModalShell.Title = "Etiket Tasarla";
        ModalShell.Subtitle = "Şablon seçin, tuvaldeki nesneleri düzenleyin. Firmaya kaydederseniz aynı firmadaki diğer istemciler açılışta bu tasarımı yükler.";
        ModalShell.Body = _content;
        ModalShell.ShowFooter = true;
        ModalShell.ShowFooterStatus = true;
        ModalShell.FooterStatusText = "Kayıt seviyesi seçin";
        ModalShell.ShowCancelButton = true;
        ModalShell.ShowSecondaryButton = true;
        ModalShell.CancelButtonText = "İptal";
        ModalShell.SecondaryButtonText = "İstemciye kaydet";
        ModalShell.PrimaryButtonText = "Firmaya kaydet";
        ModalShell.FooterPadding = EtiketTasarlaModalTokens.CompactFooterPadding;
        ModalShell.CloseClick += (_, _) => CloseCancel();
        ModalShell.CancelClick += (_, _) => CloseCancel();
        // Secondary saves at client scope and primary at firm scope; both async lambdas await the
        // same guarded method.
        ModalShell.SecondaryClick += async (_, _) => await SaveAndCloseAsync(UygulamaAyarKapsam.Istemci);
        ModalShell.PrimaryClick += async (_, _) => await SaveAndCloseAsync(UygulamaAyarKapsam.Firma);
    }

    /// <summary>Belirli etiket turu icin modal tasarlayici; pencere ekran boyutu.</summary>
    public static EtiketTasarlaDialogResult? Show(
        Window owner,
        string etiketTuru,
        LabelDesignDocument? existing = null,
        string? sourceHint = null)
    {
        // A null owner, or one not yet laid out (ActualWidth 0), falls back to the primary screen,
        // so a 0x0 owner on a 1920x1080 screen gives a 1920x1080 dialog.
        var width = owner != null && owner.ActualWidth > 0 ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth;
        var height = owner != null && owner.ActualHeight > 0 ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight;

        var win = new FrmEtiketTasarlaDialog
        {
            Owner = owner,
            Width = width,
            Height = height,
        };

        // The content is loaded before ShowDialog, so the designer opens already showing this
        // label type and any existing document.
        win._content.Load(etiketTuru, existing);
        // A null, empty or whitespace hint is replaced by a line built from the display name of
        // etiketTuru.
        win._content.SetSourceHint(string.IsNullOrWhiteSpace(sourceHint)
            ? $"Etiket: {EtiketTasarimAyarKeys.DisplayName(etiketTuru)}"
            : sourceHint);

        // Cancel, close or any other way of closing leaves DialogResult not true or _result null,
        // and both cases return null.
        return win.ShowDialog() == true && win._result != null
            ? new EtiketTasarlaDialogResult(win._result, win._content.ActiveUserTemplateId)
            : null;
    }

    private async Task SaveAndCloseAsync(UygulamaAyarKapsam kapsam)
    {
        if (_saving)
            return;

        _saving = true;
        // The whole window is disabled during the await; the finally block re-enables it on every
        // path, including the early return after a failed save.
        IsEnabled = false;
        ModalShell.FooterStatusText = kapsam == UygulamaAyarKapsam.Firma
            ? "Firmaya kaydediliyor..."
            : "İstemciye kaydediliyor...";

        try
        {
            // EtiketTuru is taken from the content and set on the cloned document, so the
            // serialized JSON and the save key carry the same label type.
            var document = LabelDesignJson.Clone(_content.Document);
            document.EtiketTuru = _content.EtiketTuru;
            var json = LabelDesignJson.Serialize(document);

            var (ok, hata) = await AppContext.Current.Ayarlar
                .SaveEtiketTasarimAsync(_content.EtiketTuru, json, kapsam);

            // On failure the dialog stays open with the service's message, or a default text, in
            // the footer, so the user can retry or cancel.
            if (!ok)
            {
                ModalShell.FooterStatusText = hata ?? "Kayıt başarısız.";
                AppNotificationService.ShowWarning(this, "Etiket tasarımı",
                    kapsam == UygulamaAyarKapsam.Firma
                        ? "Firma tasarımı kaydedilemedi."
                        : "İstemci tasarımı kaydedilemedi.",
                    AppErrorDetail.Create("EtiketTasarim.Save", "Kayit basarisiz", hata ?? string.Empty));
                return;
            }

            _result = document;
            // Success is reported on Owner when one is set, because this window closes right
            // after.
            AppNotificationService.ShowSuccess(Owner ?? this, "Etiket tasarımı",
                kapsam == UygulamaAyarKapsam.Firma
                    ? "Firma seviyesinde kaydedildi. Aynı firmadaki diğer istemciler bu tasarımı kullanır."
                    : "Bu istemci için kaydedildi.");
            DialogResult = true;
            Close();
        }
        catch (Exception ex)
        {
            // Exceptions from cloning, serializing or saving keep the dialog open and are reported
            // with the exception detail, instead of escaping the async click handler.
            ModalShell.FooterStatusText = "Kayıt hatası.";
            AppNotificationService.ShowError(this, "Etiket tasarımı", "Kayıt sırasında hata oluştu.",
                AppErrorDetail.FromException(ex, "EtiketTasarim.Save"));
        }
        finally
        {
            _saving = false;
            IsEnabled = true;
        }
    }

    private void CloseCancel()
    {
        // Ignored while saving, so the window cannot close while a save may still complete.
        if (_saving)
            return;
        DialogResult = false;
        Close();
    }
}
