/*
 * Holds a legal text's code, title and content, each defaulting to empty.
 */
namespace BRIVETIX.Shared.Odeme;

/// <summary>Yasal metin özeti.</summary>
public sealed class OdemeYasalMetinItem
{
    public string Kod { get; init; } = string.Empty;
    public string Baslik { get; init; } = string.Empty;
    public string Icerik { get; init; } = string.Empty;
}
