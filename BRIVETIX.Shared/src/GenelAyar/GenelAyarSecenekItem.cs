namespace BRIVETIX.Shared.GenelAyar;

/// <summary>
/// Combobox gibi tekil seçim gerektiren GenelAyar alanları için
/// seçenek öğesi.
/// </summary>
public class GenelAyarSecenekItem
{
    public string Value { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
}
