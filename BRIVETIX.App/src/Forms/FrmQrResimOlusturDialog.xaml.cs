/*
 * Hosts the QR or image content editor in the shared modal shell and returns what the user applied
 * to a label design element. The constructor sets the shell texts and buttons, preloads the
 * content from an optional existing element, and routes close and cancel to CloseCancel and the
 * primary button to ConfirmApply. Show returns the built result only when the window ended with
 * DialogResult true, which happens only after TryBuildResult succeeds.
 */
using System.Windows;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Forms;

public partial class FrmQrResimOlusturDialog : Window
{
    private readonly QrResimOlusturModalContent _content = new();
    private QrResimOlusturResult? _result;

    private FrmQrResimOlusturDialog(LabelDesignElement? element)
    {
        InitializeComponent();
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, CloseCancel);
        ModalShell.ShellWidth = 560;
        ModalShell.Title = "QR / Resim oluştur";
        ModalShell.Subtitle = "Metin yazarak QR kod üretin veya bilgisayarınızdan resim yükleyin. Uygula sonrası şablonla birlikte kaydedilir.";
        ModalShell.Body = _content;
        ModalShell.ShowFooterStatus = false;
        ModalShell.ShowCancelButton = true;
        ModalShell.ShowSecondaryButton = false;
        ModalShell.CancelButtonText = "İptal";
        ModalShell.PrimaryButtonText = "Uygula";
        ModalShell.FooterPadding = QrResimOlusturModalTokens.FooterPadding;
        _content.LoadFromElement(element);

        ModalShell.CloseClick += (_, _) => CloseCancel();
        ModalShell.CancelClick += (_, _) => CloseCancel();
        ModalShell.PrimaryClick += (_, _) => ConfirmApply();
    }

    public static QrResimOlusturResult? Show(Window? owner, LabelDesignElement? element = null)
    {
        var dialog = new FrmQrResimOlusturDialog(element)
        {
            Owner = owner,
            Width = owner?.ActualWidth > 0 ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth,
            Height = owner?.ActualHeight > 0 ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight
        };

        var result = dialog.ShowDialog();
        if (result != true)
            return null;
        return dialog._result;
    }

    private void ConfirmApply()
    {
        // A false return or a null result keeps the dialog open and shows the builder's message,
        // or a generic message when that one is blank.
        if (!_content.TryBuildResult(out var result, out var errorMessage) || result == null)
        {
            AppNotificationService.ShowWarning(
                this,
                "QR / Resim",
                string.IsNullOrWhiteSpace(errorMessage) ? "İçerik oluşturulamadı." : errorMessage);
            return;
        }

        _result = result;
        DialogResult = true;
        Close();
    }

    private void CloseCancel()
    {
        DialogResult = false;
        Close();
    }
}
