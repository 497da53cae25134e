/*
 * Template previews as base64 PNG text, the form templates keep in PreviewImageBase64. A document
 * is drawn fitted into the requested box with its proportions kept, so the PNG is at most
 * width x height; FromBase64 turns such text back into a frozen image, or null when it is not one.
 */
using System.IO;
using System.Windows.Media.Imaging;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services.Printing;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignPreviewRenderer
{
    public static string RenderToPngBase64(LabelDesignDocument document, int width, int height, LabelDesignBindingContext? context = null)
    {
        var scale = Math.Min(width / document.Canvas.Width, height / document.Canvas.Height);
        var bitmap = LabelDesignPrintRenderer.Render(
            document,
            context,
            Math.Max(1, (int)Math.Round(document.Canvas.Width * scale)),
            Math.Max(1, (int)Math.Round(document.Canvas.Height * scale)),
            null);

        var encoder = new PngBitmapEncoder();
        encoder.Frames.Add(BitmapFrame.Create(bitmap));
        using var stream = new MemoryStream();
        encoder.Save(stream);
        return Convert.ToBase64String(stream.ToArray());
    }

    /// <summary>Text that is not base64 or not an image gives no preview.</summary>
    public static BitmapImage? FromBase64(string? base64) =>
        string.IsNullOrWhiteSpace(base64) ? null : LabelDesignImageLoader.TryLoad("data:image/png;base64," + base64);
}
