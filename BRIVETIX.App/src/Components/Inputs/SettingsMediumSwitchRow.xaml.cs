/*
 * Shows a label beside a switch, with the label's foreground taken from one of two token brushes.
 * Label and UseMutedLabel share one change callback, so changing either property reapplies both
 * the text and the brush through ApplyLabel. The constructor calls ApplyLabel once so the default
 * text and brush are in place before any value is set.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Inputs;

public partial class SettingsMediumSwitchRow
{
    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
        nameof(Label),
        typeof(string),
        typeof(SettingsMediumSwitchRow),
        new PropertyMetadata(string.Empty, OnLabelChanged));

    /// <summary>
    /// Reuses OnLabelChanged, because the brush choice and the text are applied together in one
    /// step.
    /// </summary>
    public static readonly DependencyProperty UseMutedLabelProperty = DependencyProperty.Register(
        nameof(UseMutedLabel),
        typeof(bool),
        typeof(SettingsMediumSwitchRow),
        new PropertyMetadata(false, OnLabelChanged));

    /// <summary>
    /// Two-way by default, so bindings to IsOn write back to their source without an explicit Mode.
    /// </summary>
    public static readonly DependencyProperty IsOnProperty = DependencyProperty.Register(
        nameof(IsOn),
        typeof(bool),
        typeof(SettingsMediumSwitchRow),
        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public bool UseMutedLabel
    {
        get => (bool)GetValue(UseMutedLabelProperty);
        set => SetValue(UseMutedLabelProperty, value);
    }

    public bool IsOn
    {
        get => (bool)GetValue(IsOnProperty);
        set => SetValue(IsOnProperty, value);
    }

    public SettingsMediumSwitchRow()
    {
        InitializeComponent();
        ApplyLabel();
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsMediumSwitchRow c)
        {
            c.ApplyLabel();
        }
    }

    private void ApplyLabel()
    {
        LabelText.Text = Label;
        // True selects ListToggleLabelBrush from LabelSettingsPageTokens; false, the default,
        // selects LabelForegroundBrush from SettingsFormFieldTokens.
        LabelText.Foreground = UseMutedLabel
            ? LabelSettingsPageTokens.ListToggleLabelBrush
            : SettingsFormFieldTokens.LabelForegroundBrush;
    }
}
