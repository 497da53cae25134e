/*
 * Lets the user pan and zoom a photo inside a circular 280-pixel viewport and returns the visible
 * circle as JPEG bytes. Open shows the window modally and returns Result, which starts as
 * Cancelled, so any close path other than a successful save yields a cancelled result. The bitmap
 * is loaded in OnLoaded. The zoom slider and the mouse drag only edit the brush's scale and
 * translate transforms, and _isImageReady keeps both inert until that load succeeds.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Components.Buttons;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Forms;

public partial class FrmProfilFotoCropDialog : Window
{
    /// <summary>
    /// The pointer position and translate offsets at the moment the drag began; each move is
    /// applied relative to these rather than cumulatively.
    /// </summary>
    private Point _dragStart;
    private Point _startTranslate;
    private bool _isDragging;
    private bool _isImageReady;
    private readonly string _imagePath;

    public FrmProfilFotoCropDialogResult Result { get; private set; } = FrmProfilFotoCropDialogResult.Cancelled();

    private FrmProfilFotoCropDialog(string imagePath)
    {
        _imagePath = imagePath;
        InitializeComponent();
        Loaded += OnLoaded;
    }

    public static FrmProfilFotoCropDialogResult Open(Window? owner, string imagePath)
    {
        var dialog = new FrmProfilFotoCropDialog(imagePath)
        {
            Owner = owner ?? Application.Current.MainWindow
        };
        OverlayDialogWindowHelper.Attach(dialog);
        dialog.ShowDialog();
        return dialog.Result;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribes first so the load runs only once, even if Loaded fires again.
        Loaded -= OnLoaded;
        try
        {
            CropImageBrush.ImageSource = ProfilFotoCropHelper.LoadBitmap(_imagePath);
            // _isImageReady is set after the reset, so the ValueChanged raised by setting the
            // slider to 1 is ignored; the scale was already set directly.
            ResetTransforms();
            _isImageReady = true;
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowWarning(
                this,
                "Profil Fotografi",
                "Gorsel yuklenemedi.",
                AppErrorDetail.FromException(ex, "FrmProfilFotoCropDialog.Load", "Gorsel yuklenemedi."));
            // On failure the user is warned and the dialog closes with a cancelled result.
            Result = FrmProfilFotoCropDialogResult.Cancelled();
            Close();
        }
    }

    private void ResetTransforms()
    {
        ImageScaleTransform.ScaleX = 1;
        ImageScaleTransform.ScaleY = 1;
        ImageTranslateTransform.X = 0;
        ImageTranslateTransform.Y = 0;
        ZoomSlider.Value = 1;
    }

    private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        if (!_isImageReady)
            return;

        // The scale is centred at 0.5,0.5 in the brush's relative space, so zooming grows around
        // the middle of the circle.
        ImageScaleTransform.ScaleX = ZoomSlider.Value;
        ImageScaleTransform.ScaleY = ZoomSlider.Value;
    }

    private void CropViewport_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!_isImageReady)
            return;

        _isDragging = true;
        _dragStart = e.GetPosition(CropViewport);
        _startTranslate = new Point(ImageTranslateTransform.X, ImageTranslateTransform.Y);
        CropViewport.CaptureMouse();
    }

    private void CropViewport_MouseMove(object sender, MouseEventArgs e)
    {
        if (!_isDragging)
            return;

        var currentPoint = e.GetPosition(CropViewport);
        var delta = currentPoint - _dragStart;
        // The translate sits in the brush's RelativeTransform, where 1.0 is the brush's full
        // extent, so pixel deltas are divided by the 280-pixel viewport size: dragging 140 pixels
        // right adds 0.5.
        ImageTranslateTransform.X = _startTranslate.X + (delta.X / 280d);
        ImageTranslateTransform.Y = _startTranslate.Y + (delta.Y / 280d);
    }

    private void CropViewport_MouseLeftButtonUp(object sender, MouseEventArgs e)
    {
        // The markup sends both button-up and MouseLeave here, so either one ends the drag and
        // releases capture.
        _isDragging = false;
        CropViewport.ReleaseMouseCapture();
    }

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        if (!_isImageReady || CropImageBrush.ImageSource is not System.Windows.Media.Imaging.BitmapSource)
            return;

        try
        {
            // The preview ellipse, with its current zoom and pan, is passed to the helper; on
            // failure a warning is shown and the dialog stays open for another attempt.
            var jpegBytes = ProfilFotoCropHelper.ExportViewportJpeg(CropPreviewEllipse);
            Result = FrmProfilFotoCropDialogResult.Saved(jpegBytes);
            Close();
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowWarning(
                this,
                "Profil Fotografi",
                "Kirpma basarisiz.",
                AppErrorDetail.FromException(ex, "FrmProfilFotoCropDialog.Save", "Kirpma basarisiz."));
        }
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        Result = FrmProfilFotoCropDialogResult.Cancelled();
        Close();
    }
}

/// <summary>
/// Only the two factories create instances, so a cancelled result always has null bytes and a saved
/// one carries what the export returned.
/// </summary>
public sealed class FrmProfilFotoCropDialogResult
{
    public bool IsSaved { get; }
    public byte[]? JpegBytes { get; }

    private FrmProfilFotoCropDialogResult(bool isSaved, byte[]? jpegBytes)
    {
        IsSaved = isSaved;
        JpegBytes = jpegBytes;
    }

    public static FrmProfilFotoCropDialogResult Saved(byte[] jpegBytes) => new(true, jpegBytes);

    public static FrmProfilFotoCropDialogResult Cancelled() => new(false, null);
}
