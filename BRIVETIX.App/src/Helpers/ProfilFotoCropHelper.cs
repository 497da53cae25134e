/*
 * Loads the photo picked for the profile and exports what the round crop viewport shows as JPEG
 * bytes for the upload. The export renders the viewport element as it is on screen (zoom and pan
 * included) over white, since JPEG has no transparency.
 */
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BRIVETIX.App.Helpers;

public static class ProfilFotoCropHelper
{
    /// <summary>
    /// Reads the whole file at once, so the file is not kept open; the result is frozen. Read and
    /// decode errors reach the caller.
    /// </summary>
    public static BitmapImage LoadBitmap(string path)
    {
        var bitmap = new BitmapImage();
        bitmap.BeginInit();
        bitmap.CacheOption = BitmapCacheOption.OnLoad;
        bitmap.UriSource = new Uri(path, UriKind.Absolute);
        bitmap.EndInit();
        bitmap.Freeze();
        return bitmap;
    }

    public static byte[] ExportViewportJpeg(FrameworkElement viewport)
    {
        var width = (int)Math.Ceiling(viewport.ActualWidth);
        var height = (int)Math.Ceiling(viewport.ActualHeight);
        if (width <= 0 || height <= 0)
            throw new InvalidOperationException("Kirpma alani henuz cizilmedi.");

        var visual = new DrawingVisual();
        using (var context = visual.RenderOpen())
        {
            context.DrawRectangle(Brushes.White, null, new Rect(0, 0, width, height));
            context.DrawRectangle(new VisualBrush(viewport), null, new Rect(0, 0, width, height));
        }

        var target = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
        target.Render(visual);

        var encoder = new JpegBitmapEncoder { QualityLevel = 90 };
        encoder.Frames.Add(BitmapFrame.Create(target));
        using var stream = new MemoryStream();
        encoder.Save(stream);
        return stream.ToArray();
    }
}
