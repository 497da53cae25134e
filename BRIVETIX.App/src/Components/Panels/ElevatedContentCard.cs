/*
 * Subclasses SettingsFormCard and reuses its default style, so both cards render with the same
 * template.
 */
using System.Windows;

namespace BRIVETIX.App.Components.Panels;

/// <summary>
/// Ana ekranlardaki gibi yüksek kartlar; SettingsFormCard sınıf isimleri aynen kullanılabilsin diye.
/// </summary>
public class ElevatedContentCard : SettingsFormCard
{
    static ElevatedContentCard()
    {
        // Without this override, WPF would look for a style keyed to this type instead.
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(ElevatedContentCard),
            new FrameworkPropertyMetadata(typeof(SettingsFormCard)));
    }
}
