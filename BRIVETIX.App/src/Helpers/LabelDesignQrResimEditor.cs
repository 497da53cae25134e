/*
 * Opens the QR / image dialog for an image element of a label design and writes the chosen image
 * into the element, for the canvas, the property grid and the template editors.
 */
using System.Windows;
using BRIVETIX.App.Forms;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignQrResimEditor
{
    public static bool IsImageElement(LabelDesignElement? element) =>
        element?.Type == LabelDesignElementType.Image;

    /// <summary>
    /// Shows the dialog over the window of owner, preloaded from the element. Returns true only when
    /// the user applied an image, which then replaces the element's ImageSource.
    /// </summary>
    public static bool TryEdit(DependencyObject owner, LabelDesignElement element)
    {
        var result = FrmQrResimOlusturDialog.Show(Window.GetWindow(owner), element);
        if (result == null)
            return false;

        element.ImageSource = result.ImageSource;
        return true;
    }
}
