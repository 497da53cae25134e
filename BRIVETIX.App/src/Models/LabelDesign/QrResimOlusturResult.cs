/*
 * What the QR / image dialog produces for an image element: the image as a source string that
 * LabelDesignImageLoader reads (an embedded data URI for a generated QR code or a loaded file).
 */
namespace BRIVETIX.App.Models.LabelDesign;

public sealed class QrResimOlusturResult
{
    public required string ImageSource { get; init; }
}
