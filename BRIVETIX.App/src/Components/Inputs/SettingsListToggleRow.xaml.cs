/*
 * Lays out a label with an optional badge line beneath it, beside a switch. Changes to Label and
 * Badge each pass through a static callback to an instance update method. The constructor runs
 * both updates once so the empty defaults are applied before any binding or XAML value arrives.
 * The badge update also sets the row's minimum height.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class SettingsListToggleRow
{
    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
        nameof(Label),
        typeof(string),
        typeof(SettingsListToggleRow),
        new PropertyMetadata(string.Empty, OnLabelChanged));

    public static readonly DependencyProperty BadgeProperty = DependencyProperty.Register(
        nameof(Badge),
        typeof(string),
        typeof(SettingsListToggleRow),
        new PropertyMetadata(string.Empty, OnBadgeChanged));

    /// <summary>
    /// IsOn binds two-way by default, so a binding written without a Mode pushes changes made on
    /// this control back to its source.
    /// </summary>
    public static readonly DependencyProperty IsOnProperty = DependencyProperty.Register(
        nameof(IsOn),
        typeof(bool),
        typeof(SettingsListToggleRow),
        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public string Badge
    {
        get => (string)GetValue(BadgeProperty);
        set => SetValue(BadgeProperty, value);
    }

    public bool IsOn
    {
        get => (bool)GetValue(IsOnProperty);
        set => SetValue(IsOnProperty, value);
    }

    public SettingsListToggleRow()
    {
        InitializeComponent();
        UpdateLabel();
        UpdateBadge();
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsListToggleRow c) c.UpdateLabel();
    }

    private static void OnBadgeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsListToggleRow c) c.UpdateBadge();
    }

    private void UpdateLabel()
    {
        LabelText.Text = Label;
    }

    private void UpdateBadge()
    {
        // Whitespace counts as no badge: Badge = " " collapses the badge line and gives a minimum
        // height of 44, while Badge = "New" shows it and raises the minimum to 59 for the two-line
        // layout.
        bool has = !string.IsNullOrWhiteSpace(Badge);
        BadgeText.Text = Badge;
        BadgeText.Visibility = has ? Visibility.Visible : Visibility.Collapsed;
        MinHeight = has ? 59 : 44;
    }
}
