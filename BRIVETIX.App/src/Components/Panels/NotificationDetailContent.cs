/*
 * Init-only holder for one notice's detail page, filled through object initializers and fixed
 * afterwards. Every text property starts as an empty string, so any section left unset shows
 * blank.
 */
using System.Windows.Media;

namespace BRIVETIX.App.Components.Panels;

/// <summary>
/// Duyuru detay sayfasında gösterilen yapılandırılmış içerik (çözüm paneli için).
/// </summary>
public sealed class NotificationDetailContent
{
    public string CategoryLabel { get; init; } = string.Empty;
    /// <summary>
    /// With the defaults, a category badge that was given no colours gets a transparent background
    /// and black text.
    /// </summary>
    public Brush CategoryBackground { get; init; } = Brushes.Transparent;
    public Brush CategoryForeground { get; init; } = Brushes.Black;
    public string DateText { get; init; } = string.Empty;
    public string Title { get; init; } = string.Empty;
    /// <summary>Sorun / neden bölümü.</summary>
    public string BodyPrimary { get; init; } = string.Empty;
    /// <summary>Ek notlar bölümü.</summary>
    public string BodySecondary { get; init; } = string.Empty;
    /// <summary>Çözüm bölümü.</summary>
    public string SolutionText { get; init; } = string.Empty;
    public string ActionLabel { get; init; } = string.Empty;
}
