/*
 * Saves label design documents as JSON, reads them back, and copies them by a JSON round trip. One
 * shared options object keeps saved and loaded text in agreement on naming and enum format.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignJson
{
    /// <summary>
    /// Names are camelCase and nulls are omitted. Enums are written as camelCase strings, while
    /// numbers are still accepted when reading.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        WriteIndented = true,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, allowIntegerValues: true) }
    };

    public static string Serialize(LabelDesignDocument document)
    {
        return JsonSerializer.Serialize(document, Options);
    }

    public static LabelDesignDocument? Deserialize(string? json)
    {
        // Blank input and any parse failure both return null instead of throwing.
        if (string.IsNullOrWhiteSpace(json))
            return null;
        try
        {
            return JsonSerializer.Deserialize<LabelDesignDocument>(json, Options);
        }
        catch
        {
            return null;
        }
    }

    public static LabelDesignDocument Clone(LabelDesignDocument source)
    {
        // The copy holds only what serialises. If reading it back fails, the result is an empty
        // document with the same EtiketTuru.
        return Deserialize(Serialize(source)) ?? CreateEmpty(source.EtiketTuru);
    }

    public static LabelDesignDocument CreateEmpty(string etiketTuru)
    {
        var paper = "50x30";
        // The nested Canvas initializer sets Background on the Canvas the document already holds,
        // so Canvas must be non-null after construction.
        var doc = new LabelDesignDocument
        {
            EtiketTuru = etiketTuru,
            Version = 2,
            Name = "Boş tuval",
            Description = string.Empty,
            PaperSize = paper,
            Canvas = { Background = "#FFFFFF" }
        };
        LabelDesignPaperSizes.ApplyToCanvas(doc.Canvas, doc.PaperSize);
        return doc;
    }
}
