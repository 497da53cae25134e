/*
 * Loads label images from embedded data URIs, application pack resources or files on disk. It also
 * turns file paths into data URIs, so a saved design carries its images inside its JSON. TryLoad
 * returns frozen bitmaps or null and never throws. EmbedForPersistence and EmbedBytes produce the
 * strings TryLoad reads back, and DisplayPath gives short text for showing a source.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignImageLoader
{
    public const string DefaultQrPackUri = "pack://application:,,,/Assets/Icons/Labels/HazirSablon/Qr.png";

    public static BitmapImage? TryLoad(string? path)
    {
        if (string.IsNullOrWhiteSpace(path))
            return null;
        try
        {
            if (path.StartsWith("data:image", StringComparison.OrdinalIgnoreCase))
            {
                // Everything after the first comma is decoded as base64; a URI without a comma
                // returns null.
                var commaIndex = path.IndexOf(',');
                if (commaIndex < 0)
                    return null;

                var base64 = path[(commaIndex + 1)..];
                var bytes = Convert.FromBase64String(base64);
                var bmp = new BitmapImage();
                using var stream = new MemoryStream(bytes);
                bmp.BeginInit();
                // OnLoad reads the whole stream during EndInit, so the MemoryStream can be
                // disposed when the method returns. Freezing lets other threads use the bitmap.
                bmp.CacheOption = BitmapCacheOption.OnLoad;
                bmp.StreamSource = stream;
                bmp.EndInit();
                bmp.Freeze();
                return bmp;
            }

            Uri uri;
            if (path.StartsWith("pack://", StringComparison.OrdinalIgnoreCase)
                || path.StartsWith("/Assets/", StringComparison.OrdinalIgnoreCase))
            {
                // Paths that start with "/Assets/" get the application pack prefix.
                uri = path.StartsWith("pack://", StringComparison.OrdinalIgnoreCase)
                    ? new Uri(path, UriKind.Absolute)
                    : new Uri("pack://application:,,," + path, UriKind.Absolute);
            }
            else if (File.Exists(path))
            {
                // Any other string loads only when a file exists at that path.
                uri = new Uri(path, UriKind.Absolute);
            }
            else
            {
                return null;
            }

            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.UriSource = uri;
            bitmap.EndInit();
            bitmap.Freeze();
            return bitmap;
        }
        catch
        {
            // Bad base64, a path that cannot form an absolute Uri, and unreadable image data all
            // end here as null.
            return null;
        }
    }

    /// <summary>Gömülü görsel (data URI) olarak saklanabilmesi için base64 üretir; zaten gömülüyse dokunmaz.</summary>
    public static string EmbedForPersistence(string? path)
    {
        if (string.IsNullOrWhiteSpace(path))
            return string.Empty;

        // Sources that are already embedded or resource-based are stored as they are, and so is a
        // path with no file behind it.
        if (path.StartsWith("data:", StringComparison.OrdinalIgnoreCase)
            || path.StartsWith("pack://", StringComparison.OrdinalIgnoreCase)
            || path.StartsWith("/Assets/", StringComparison.OrdinalIgnoreCase))
        {
            return path;
        }

        if (!File.Exists(path))
            return path;

        // Read errors are not caught here and reach the caller. The MIME type comes from the
        // extension alone, and any extension not listed is labelled image/png.
        var bytes = File.ReadAllBytes(path);
        var mime = Path.GetExtension(path).ToLowerInvariant() switch
        {
            ".jpg" or ".jpeg" => "image/jpeg",
            ".gif" => "image/gif",
            ".webp" => "image/webp",
            ".bmp" => "image/bmp",
            _ => "image/png"
        };
        return EmbedBytes(bytes, mime);
    }

    /// <summary>PNG/QR bayt dizisini etiket tuval JSON'una gömülü data URI olarak yazdırır.</summary>
    public static string EmbedBytes(byte[] bytes, string mimeType = "image/png")
    {
        ArgumentNullException.ThrowIfNull(bytes);
        // Null bytes throw. An empty array gives an empty string, which TryLoad treats as no
        // image.
        if (bytes.Length == 0)
            return string.Empty;
        var mime = string.IsNullOrWhiteSpace(mimeType) ? "image/png" : mimeType.Trim();
        return $"data:{mime};base64,{Convert.ToBase64String(bytes)}";
    }

    public static string DisplayPath(string? path)
    {
        if (string.IsNullOrWhiteSpace(path))
            return string.Empty;
        // Embedded and pack sources get a fixed label instead of their long URI text.
        if (path.StartsWith("data:image", StringComparison.OrdinalIgnoreCase))
            return "Gömülü görsel";
        if (path.StartsWith("pack://", StringComparison.OrdinalIgnoreCase))
            return "Uygulama QR / görsel";
        return path;
    }
}
