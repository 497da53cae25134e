/*
 * Gives a full-window modal dialog the usual ways out: Escape, or a click on the dimmed backdrop
 * outside the modal card, both run the dialog's own cancel action (which may refuse while the
 * dialog is busy). Clicks inside the card are left alone.
 */
using System.Windows;
using System.Windows.Input;

namespace BRIVETIX.App.Helpers;

public static class BrivetixAppModalDismissBehavior
{
    public static void Attach(Window window, FrameworkElement shell, Action dismiss)
    {
        window.PreviewKeyDown += (_, e) =>
        {
            if (e.Key != Key.Escape)
                return;

            e.Handled = true;
            dismiss();
        };

        window.MouseLeftButtonDown += (_, e) =>
        {
            // IsMouseOver covers the card and everything inside it.
            if (shell.IsMouseOver)
                return;

            e.Handled = true;
            dismiss();
        };
    }
}
