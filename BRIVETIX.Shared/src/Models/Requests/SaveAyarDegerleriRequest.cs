using System.Text.Json.Serialization;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// The setting values saved in one call.
/// </summary>
public class SaveAyarDegerleriRequest
{
    [JsonPropertyName("items")]
    public List<AyarDegerItem> Items { get; set; } = new();
}
