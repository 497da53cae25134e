/*
 * Keeps a dialog window covering its owner exactly: same position and size, set when the dialog is
 * created and loaded, and again whenever the owner moves or resizes.
 */
using System.Windows;

namespace BRIVETIX.App.Helpers;

/// <summary>Onay/giriş pencerelerini sahibinin tam üzerine sabitler (ekran ortasına düşme önler).</summary>
public static class OverlayDialogWindowHelper
{
    /// <summary>
    /// Call this before the dialog is shown, and after Owner is set. The owner is read only here,
    /// so an owner assigned later is never tracked.
    /// </summary>
    public static void Attach(Window dialog)
    {
        dialog.WindowStartupLocation = WindowStartupLocation.Manual;
        dialog.SourceInitialized += (_, _) => FitToOwner(dialog);
        dialog.Loaded += (_, _) => FitToOwner(dialog);

        if (dialog.Owner is { } owner)
        {
            System.EventHandler onMove = (_, _) => FitToOwner(dialog);
            SizeChangedEventHandler onSize = (_, _) => FitToOwner(dialog);
            owner.LocationChanged += onMove;
            owner.SizeChanged += onSize;
            dialog.Closed += (_, _) =>
            {
                owner.LocationChanged -= onMove;
                owner.SizeChanged -= onSize;
            };
        }
    }

    private static void FitToOwner(Window dialog)
    {
        if (dialog.Owner is not { } owner)
            return;

        dialog.Left = owner.Left;
        dialog.Top = owner.Top;
        // ActualWidth is 0 before the owner has been laid out, so the declared Width is used
        // instead.
        dialog.Width = owner.ActualWidth > 0 ? owner.ActualWidth : owner.Width;
        dialog.Height = owner.ActualHeight > 0 ? owner.ActualHeight : owner.Height;
    }
}
