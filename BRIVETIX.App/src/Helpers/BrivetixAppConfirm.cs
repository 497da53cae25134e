/*
 * The confirmation questions asked from inside pages and controls. Each call finds the window the
 * calling element sits in and shows FrmConfirmDialog over it, so this class only joins a control
 * to the dialog's own Confirm, ConfirmDelete and ChooseKapsam.
 */
using System.Windows;
using BRIVETIX.App.Forms;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Helpers;

public static class BrivetixAppConfirm
{
    public static bool Show(
        DependencyObject owner,
        string title,
        string message,
        string confirmText = "Evet",
        string cancelText = "Vazgeç",
        bool isDanger = false) =>
        FrmConfirmDialog.Confirm(Window.GetWindow(owner), title, message, confirmText, cancelText, isDanger);

    public static bool Delete(
        DependencyObject owner,
        string title,
        string message,
        string confirmText = "Sil",
        string cancelText = "Vazgeç") =>
        FrmConfirmDialog.ConfirmDelete(Window.GetWindow(owner), title, message, confirmText, cancelText);

    /// <summary>Istemci, Firma, or null when the user cancels.</summary>
    public static UygulamaAyarKapsam? ChooseKapsam(DependencyObject owner, string title, string message) =>
        FrmConfirmDialog.ChooseKapsam(Window.GetWindow(owner), title, message);
}
