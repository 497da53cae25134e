/*
 * The account page's avatar actions. A click shows the photo enlarged; when the user asks to change
 * it there, or uses the edit badge, an image file is picked, cropped to a circle and uploaded
 * through HesapService. HesapService shows the new photo through ProfilFotoProvider, and the page's
 * header is refreshed from it. Failures become notices on the page.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using BRIVETIX.App.Forms;
using Microsoft.Win32;

namespace BRIVETIX.App.Services;

public static class ProfilFotoActionService
{
    private const string Baslik = "Profil Fotografi";

    public static async Task HandleAvatarClickAsync(FrmHesap page)
    {
        var sonuc = FrmProfilFotoViewDialog.Open(Window.GetWindow(page), ProfilFotoProvider.Current.CurrentImage, canEdit: true);
        if (sonuc == FrmProfilFotoViewDialogResult.ChangeRequested)
            await HandleAvatarEditClickAsync(page);
    }

    public static async Task HandleAvatarEditClickAsync(FrmHesap page)
    {
        var owner = Window.GetWindow(page);
        var secim = new OpenFileDialog
        {
            Title = "Profil fotografi secin",
            Filter = "Gorseller (*.jpg;*.jpeg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp",
        };
        if ((owner is null ? secim.ShowDialog() : secim.ShowDialog(owner)) != true)
            return;

        var kirpma = FrmProfilFotoCropDialog.Open(owner, secim.FileName);
        if (!kirpma.IsSaved || kirpma.JpegBytes is null)
            return;

        try
        {
            var (ok, error) = await new HesapService().UploadProfilFotoAsync(kirpma.JpegBytes);
            if (!ok)
            {
                AppNotificationService.ShowWarning(page, Baslik, error ?? "Profil fotografi yuklenemedi.");
                return;
            }

            page.ProfileHeader.ApplyProfileImage();
            AppNotificationService.ShowSuccess(page, Baslik, "Profil fotografi guncellendi.");
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(page, Baslik, "Profil fotografi yuklenemedi.",
                AppErrorDetail.FromException(ex, "ProfilFoto.Upload", "Profil fotografi yuklenemedi."));
        }
    }
}
