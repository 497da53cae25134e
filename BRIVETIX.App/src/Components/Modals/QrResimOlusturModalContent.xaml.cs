/*
 * The body of the QR / image dialog. The chosen image is held as the source string a label image
 * element stores: typing in the text box turns the text into a QR code PNG embedded as a data URI,
 * picking a file embeds that file, and the element's current image is kept until one of those
 * happens. The preview always shows the held image.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;
using Microsoft.Win32;
using QRCoder;

namespace BRIVETIX.App.Components.Modals;

public partial class QrResimOlusturModalContent : UserControl
{
    private string _imageSource = string.Empty;

    public QrResimOlusturModalContent()
    {
        InitializeComponent();
    }

    public void LoadFromElement(LabelDesignElement? element)
    {
        SetImageSource(element?.ImageSource ?? string.Empty);
    }

    public bool TryBuildResult(out QrResimOlusturResult? result, out string? errorMessage)
    {
        if (string.IsNullOrWhiteSpace(_imageSource))
        {
            result = null;
            errorMessage = "QR kod için bir metin yazın veya bir resim seçin.";
            return false;
        }

        result = new QrResimOlusturResult { ImageSource = _imageSource };
        errorMessage = null;
        return true;
    }

    private void QrTextInput_TextChanged(object sender, TextChangedEventArgs e)
    {
        var text = QrTextInput.Text;
        // Clearing the text leaves the last image in place rather than emptying the element.
        if (string.IsNullOrWhiteSpace(text))
            return;

        using var generator = new QRCodeGenerator();
        using var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M);
        SetImageSource(LabelDesignImageLoader.EmbedBytes(new PngByteQRCode(data).GetGraphic(10)));
    }

    private void BrowseButton_Click(object sender, RoutedEventArgs e)
    {
        var dialog = new OpenFileDialog
        {
            Title = "Resim seç",
            Filter = "Resim dosyaları|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.webp|Tüm dosyalar|*.*"
        };
        if (dialog.ShowDialog(Window.GetWindow(this)) != true)
            return;

        SetImageSource(LabelDesignImageLoader.EmbedForPersistence(dialog.FileName));
    }

    private void SetImageSource(string source)
    {
        _imageSource = source;
        PreviewImage.Source = LabelDesignImageLoader.TryLoad(source);
    }
}
