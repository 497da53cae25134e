/*
 * Shows a header icon in one of two paired controls and chooses between them by file extension. A
 * source ending in .png is loaded as a bitmap into the Image, and any other source goes to the
 * SvgViewbox as a vector. After each call the unused control is collapsed and its Source is
 * cleared, so at most one of the pair is visible. A blank source hides both controls.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using SharpVectors.Converters;

namespace BRIVETIX.App.Components.Panels;

internal static class SettingsHeaderIconHelper
{
    /// <summary>
    /// Apply a PNG or SVG icon to an (Image, SvgViewbox) pair, hiding the
    /// inactive element and resetting its Source.
    /// </summary>
    public static void Apply(Image image, SvgViewbox vector, string source, double size)
    {
        // When either control is missing, the method returns without touching the other one, so
        // its current state stays as it was.
        if (image is null || vector is null)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(source))
        {
            image.Visibility = Visibility.Collapsed;
            vector.Visibility = Visibility.Collapsed;
            image.Source = null;
            vector.Source = null;
            return;
        }

        // The comparison ignores case, so "Icon.PNG" takes the bitmap path, while "icon.svg" or a
        // name with no extension goes to the SvgViewbox.
        if (source.EndsWith(".png", System.StringComparison.OrdinalIgnoreCase))
        {
            // The same size is used for width and height, giving a square icon box.
            image.Width = size;
            image.Height = size;
            image.Source = new BitmapImage(new System.Uri(source, System.UriKind.RelativeOrAbsolute));
            image.Visibility = Visibility.Visible;

            vector.Visibility = Visibility.Collapsed;
            vector.Source = null;
        }
        else
        {
            vector.Width = size;
            vector.Height = size;
            vector.Source = new System.Uri(source, System.UriKind.RelativeOrAbsolute);
            vector.Visibility = Visibility.Visible;

            image.Visibility = Visibility.Collapsed;
            image.Source = null;
        }
    }
}
