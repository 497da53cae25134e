/*
 * Draws a label design into printer pixels. The document is laid out in a LabelDesignCanvasView in
 * card mode (no chrome, no badges) with the binding context's data, and the view is rendered
 * scaled so the design's canvas fills the label's millimetre size at the printer's DPI, on white.
 * RenderToMono thresholds that raster for thermal printers; RenderToColor keeps it for Windows
 * document printers. Rendering builds WPF elements, so it runs on the UI thread.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.Printing.Imaging;
using BRIVETIX.Printing.Models;

namespace BRIVETIX.App.Services.Printing;

public static class LabelDesignPrintRenderer
{
    public static MonoBitmap RenderToMono(LabelDesignDocument document, int dpi, LabelDesignBindingContext? context = null)
    {
        var bitmap = RenderForPrint(document, dpi, context);
        var pixels = CopyPixels(bitmap, out var stride);
        return BgraToMonoConverter.Convert(pixels, bitmap.PixelWidth, bitmap.PixelHeight, stride, dpi);
    }

    public static ColorRasterPage RenderToColor(LabelDesignDocument document, int dpi, LabelDesignBindingContext? context = null)
    {
        var bitmap = RenderForPrint(document, dpi, context);
        var pixels = CopyPixels(bitmap, out _);
        return new ColorRasterPage(bitmap.PixelWidth, bitmap.PixelHeight, dpi, pixels,
            document.Canvas.WidthMm, document.Canvas.HeightMm);
    }

    private static BitmapSource RenderForPrint(LabelDesignDocument document, int dpi, LabelDesignBindingContext? context)
    {
        // The label's physical size comes from its millimetres; for example 50 x 30 mm at 203 DPI
        // gives 400 x 240 printer pixels.
        var widthPx = Math.Max(1, (int)Math.Round(document.Canvas.WidthMm * dpi / 25.4));
        var heightPx = Math.Max(1, (int)Math.Round(document.Canvas.HeightMm * dpi / 25.4));
        // White underneath, so a transparent canvas prints as paper rather than as black.
        return Render(document, context, widthPx, heightPx, Brushes.White);
    }

    /// <summary>
    /// Lays the document out at its canvas size and renders it stretched to widthPx x heightPx.
    /// The view is unbound afterwards, so the document keeps no handlers of the throwaway view.
    /// </summary>
    internal static BitmapSource Render(
        LabelDesignDocument document,
        LabelDesignBindingContext? context,
        int widthPx,
        int heightPx,
        Brush? background)
    {
        var view = new LabelDesignCanvasView();
        view.ConfigureAsCardDisplay();
        view.SetBindingContext(context);
        view.BindDocument(document);
        try
        {
            var size = new Size(document.Canvas.Width, document.Canvas.Height);
            var host = new Border { Background = background, Child = view, Width = size.Width, Height = size.Height };
            host.Measure(size);
            host.Arrange(new Rect(size));
            host.UpdateLayout();

            var bitmap = new RenderTargetBitmap(
                widthPx,
                heightPx,
                96d * widthPx / size.Width,
                96d * heightPx / size.Height,
                PixelFormats.Pbgra32);
            bitmap.Render(host);
            bitmap.Freeze();
            return bitmap;
        }
        finally
        {
            view.BindDocument(null);
        }
    }

    private static byte[] CopyPixels(BitmapSource bitmap, out int stride)
    {
        stride = bitmap.PixelWidth * 4;
        var pixels = new byte[stride * bitmap.PixelHeight];
        bitmap.CopyPixels(pixels, stride, 0);
        return pixels;
    }
}
