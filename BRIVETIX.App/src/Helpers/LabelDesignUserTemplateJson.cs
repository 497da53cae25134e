/*
 * Writes and reads the user template lists kept in the settings, with the same naming and enum
 * format as LabelDesignJson so the documents inside read back the same way.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignUserTemplateJson
{
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, allowIntegerValues: true) }
    };

    public static string SerializeList(IEnumerable<LabelDesignUserTemplate> templates) =>
        JsonSerializer.Serialize(templates.ToList(), Options);

    /// <summary>
    /// Blank or unreadable JSON gives an empty list; entries without a document are dropped.
    /// </summary>
    public static List<LabelDesignUserTemplate> DeserializeList(string? json)
    {
        if (string.IsNullOrWhiteSpace(json))
            return [];
        try
        {
            return (JsonSerializer.Deserialize<List<LabelDesignUserTemplate>>(json, Options) ?? [])
                .Where(t => t?.Document != null)
                .ToList();
        }
        catch (JsonException)
        {
            return [];
        }
    }
}
