/*
 * A label template the pharmacy saved itself: its id, name, description, label type, last update,
 * a cached PNG preview and the design document. Lists of them are stored as JSON in the settings
 * (LabelDesignUserTemplateJson).
 */
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Models.LabelDesign;

/// <summary>
/// Kullanici sablonu.
/// </summary>
public sealed class LabelDesignUserTemplate
{
    public string Id { get; set; } = Guid.NewGuid().ToString("N");

    public string Name { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string EtiketTuru { get; set; } = LabelDesignEtiketTurleri.Serbest;

    public DateTime UpdatedAt { get; set; }

    public string? PreviewImageBase64 { get; set; }

    public LabelDesignDocument Document { get; set; } = new();

    /// <summary>
    /// A new id, " (Kopya)" added to the name once, the current time and a deep copy of the
    /// document, so editing the copy leaves this template as it is.
    /// </summary>
    public LabelDesignUserTemplate CloneAsCopy()
    {
        var name = Name.EndsWith(" (Kopya)", StringComparison.OrdinalIgnoreCase) ? Name : $"{Name} (Kopya)";
        var document = LabelDesignJson.Clone(Document);
        document.Name = name;
        return new LabelDesignUserTemplate
        {
            Name = name,
            Description = Description,
            EtiketTuru = EtiketTuru,
            UpdatedAt = DateTime.Now,
            PreviewImageBase64 = PreviewImageBase64,
            Document = document
        };
    }
}
