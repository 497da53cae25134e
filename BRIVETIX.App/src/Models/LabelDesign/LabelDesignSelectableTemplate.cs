/*
 * Describes one selectable template row with its metadata and a factory that builds a fresh design
 * document. On first request it renders a PNG preview as base64 and caches it in
 * PreviewImageBase64.
 */
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Models.LabelDesign;

/// <summary>
/// Yazdir / tasarimci sayfalarinda kullanilan sablon satiri.
/// </summary>
public sealed class LabelDesignSelectableTemplate
{
    public required string Id { get; init; }

    public required string Name { get; init; }

    public required string EtiketTuru { get; init; }

    public bool IsSystem { get; init; }

    public string Description { get; init; } = string.Empty;

    public string SizeLabel { get; init; } = string.Empty;

    public DateTime UpdatedAt { get; init; }

    public string? PreviewImageBase64 { get; set; }

    public required Func<LabelDesignDocument> CreateDocument { get; init; }

    public string EnsurePreviewBase64()
    {
        // A null or whitespace cache, including one cleared by setting the property, makes
        // CreateDocument build a new document and triggers a new render.
        if (!string.IsNullOrWhiteSpace(PreviewImageBase64))
        {
            return PreviewImageBase64;
        }

        PreviewImageBase64 = LabelDesignPreviewRenderer.RenderToPngBase64(CreateDocument(), 140, 84, null);
        return PreviewImageBase64;
    }
}
