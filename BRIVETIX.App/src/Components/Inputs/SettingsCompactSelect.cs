/*
 * The small drop-down of the label settings and the label cards' font pickers: a combo box in the
 * compact field sizes. SelectedIndex and ItemsSource are the combo box's own.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Inputs;

public class SettingsCompactSelect : ComboBox
{
    public SettingsCompactSelect()
    {
        Height = LabelSettingsPageTokens.CompactFieldHeight;
        FontSize = LabelSettingsPageTokens.CompactFieldFontSize;
        Padding = LabelSettingsPageTokens.CompactFieldPadding;
        VerticalContentAlignment = VerticalAlignment.Center;
        Background = SettingsFormFieldTokens.FieldBackgroundBrush;
        BorderBrush = SettingsFormFieldTokens.FieldBorderBrush;
        Foreground = SettingsFormFieldTokens.ValueForegroundBrush;
    }
}
