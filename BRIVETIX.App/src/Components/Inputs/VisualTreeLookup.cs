/*
 * Finds controls inside a panel by walking its logical tree depth first, in layout order. The
 * settings panels use these to reach the controls of their layout by type and position, or a
 * switch row by its label text. The logical tree exists as soon as the panel is built, so a
 * collapsed settings tab is found too.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public static class VisualTreeLookup
{
    /// <summary>Every descendant of type T, parents before their children, in child order.</summary>
    public static IEnumerable<T> FindAll<T>(this DependencyObject root) where T : DependencyObject
    {
        foreach (var child in LogicalTreeHelper.GetChildren(root).OfType<DependencyObject>())
        {
            if (child is T match)
                yield return match;

            foreach (var descendant in child.FindAll<T>())
                yield return descendant;
        }
    }

    public static T? FindFirst<T>(this DependencyObject root) where T : DependencyObject =>
        root.FindAll<T>().FirstOrDefault();

    /// <summary>The index-th compact select of the panel, or null when there are fewer.</summary>
    public static SettingsCompactSelect? FindCompactSelect(this DependencyObject root, int index) =>
        root.FindAll<SettingsCompactSelect>().ElementAtOrDefault(index);

    /// <summary>The first switch row whose label contains the text, ignoring case.</summary>
    public static SettingsMediumSwitchRow? FindMediumSwitch(this DependencyObject root, string labelText) =>
        root.FindAll<SettingsMediumSwitchRow>()
            .FirstOrDefault(row => row.Label?.Contains(labelText, StringComparison.CurrentCultureIgnoreCase) == true);

    /// <summary>
    /// The index-th text box the layout placed, or null when there are fewer; text boxes that are
    /// template parts of other controls (such as a combo box's edit box) are not counted.
    /// </summary>
    public static TextBox? FindTextBox(this DependencyObject root, int index) =>
        root.FindAll<TextBox>().Where(box => box.TemplatedParent == null).ElementAtOrDefault(index);
}
