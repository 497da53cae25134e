/*
 * Exposes the footer's flags as dependency properties that a host can bind to, and re-raises
 * button clicks as the control's own events. The XAML checkboxes bind two-way to IsUvhChecked and
 * IsSonraTeslimChecked through the Root name. Change callbacks keep the view toggle's look, the
 * print checkbox tooltip and the personal-recipe button's visibility in step with those values.
 * Hosts call SetSonraTeslimCheckedSilent to change the later-delivery flag without raising
 * SonraTeslimCheckedChanged.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiLabelFooterActions : UserControl
{
    /// <summary>
    /// Its change callback raises SonraTeslimCheckedChanged unless _suppressSonraTeslimChanged is
    /// set, so a checkbox click and a host assignment both notify listeners.
    /// </summary>
    public static readonly DependencyProperty IsSonraTeslimCheckedProperty =
        DependencyProperty.Register(
            nameof(IsSonraTeslimChecked),
            typeof(bool),
            typeof(TarifEtiketiLabelFooterActions),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsSonraTeslimCheckedChanged));

    /// <summary>
    /// Has no change callback; the tooltip sync is attached through a property descriptor while
    /// the control is loaded instead.
    /// </summary>
    public static readonly DependencyProperty IsUvhCheckedProperty =
        DependencyProperty.Register(
            nameof(IsUvhChecked),
            typeof(bool),
            typeof(TarifEtiketiLabelFooterActions),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// The toggle button's click handler inverts it, and its callback restyles that button.
    /// </summary>
    public static readonly DependencyProperty IsUvhViewActiveProperty =
        DependencyProperty.Register(
            nameof(IsUvhViewActive),
            typeof(bool),
            typeof(TarifEtiketiLabelFooterActions),
            new FrameworkPropertyMetadata(
                false,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnIsUvhViewActiveChanged));

    /// <summary>
    /// Unlike the others, this does not bind two-way by default; its default of false matches the
    /// button's Collapsed state in XAML.
    /// </summary>
    public static readonly DependencyProperty ShowPersonalRecipeProperty =
        DependencyProperty.Register(
            nameof(ShowPersonalRecipe),
            typeof(bool),
            typeof(TarifEtiketiLabelFooterActions),
            new PropertyMetadata(false, OnShowPersonalRecipeChanged));

    /// <summary>
    /// True only while SetSonraTeslimCheckedSilent runs.
    /// </summary>
    private bool _suppressSonraTeslimChanged;

    public TarifEtiketiLabelFooterActions()
    {
        InitializeComponent();
        // Change callbacks run only when a value changes, so a value left at false would never
        // style the toggle or set the print tooltip; this sync on load covers that case.
        Loaded += (_, _) =>
        {
            SyncUvhViewToggleVisual(IsUvhViewActive);
            SyncUvhPrintTooltip(IsUvhChecked);
        };
        // Updates the print checkbox tooltip on every IsUvhChecked change, whether it comes from
        // the checkbox binding or from the host.
        TrackedValueChangedHelper.Add(DependencyPropertyDescriptor
            .FromProperty(IsUvhCheckedProperty, typeof(TarifEtiketiLabelFooterActions)),
            this, (_, _) => SyncUvhPrintTooltip(IsUvhChecked));
    }

    public bool IsSonraTeslimChecked
    {
        get => (bool)GetValue(IsSonraTeslimCheckedProperty);
        set => SetValue(IsSonraTeslimCheckedProperty, value);
    }

    /// <summary>
    /// The change callback runs synchronously inside SetValue, so it sees the flag and skips the
    /// event; finally clears the flag even if the setter throws.
    /// </summary>
    public void SetSonraTeslimCheckedSilent(bool isChecked)
    {
        _suppressSonraTeslimChanged = true;
        try
        {
            IsSonraTeslimChecked = isChecked;
        }
        finally
        {
            _suppressSonraTeslimChanged = false;
        }
    }

    public bool IsUvhChecked
    {
        get => (bool)GetValue(IsUvhCheckedProperty);
        set => SetValue(IsUvhCheckedProperty, value);
    }

    public bool IsUvhViewActive
    {
        get => (bool)GetValue(IsUvhViewActiveProperty);
        set => SetValue(IsUvhViewActiveProperty, value);
    }

    public bool ShowPersonalRecipe
    {
        get => (bool)GetValue(ShowPersonalRecipeProperty);
        set => SetValue(ShowPersonalRecipeProperty, value);
    }

    public event RoutedEventHandler? AlertClick;
    public event RoutedEventHandler? PersonalRecipeClick;
    public event RoutedEventHandler? UvhViewToggleClick;
    public event RoutedEventHandler? SonraTeslimCheckedChanged;

    private void AlertButton_Click(object sender, RoutedEventArgs e)
    {
        AlertClick?.Invoke(this, e);
    }

    private void PersonalRecipeButton_Click(object sender, RoutedEventArgs e)
    {
        PersonalRecipeClick?.Invoke(this, e);
    }

    private void UvhViewToggleButton_Click(object sender, RoutedEventArgs e)
    {
        // The property changes before the event is raised, so handlers read the new view state and
        // the button has already been restyled.
        IsUvhViewActive = !IsUvhViewActive;
        UvhViewToggleClick?.Invoke(this, e);
    }

    private static void OnIsSonraTeslimCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TarifEtiketiLabelFooterActions control || control._suppressSonraTeslimChanged) return;
        // Listeners get a fresh RoutedEventArgs, not the one from the checkbox click.
        control.SonraTeslimCheckedChanged?.Invoke(control, new RoutedEventArgs());
    }

    private static void OnIsUvhViewActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TarifEtiketiLabelFooterActions control) return;
        control.SyncUvhViewToggleVisual((bool)e.NewValue);
    }

    private void SyncUvhViewToggleVisual(bool isUvhViewActive)
    {
        // Skips the update while the named XAML elements don't exist yet.
        if (UvhViewToggleButton == null || UvhViewToggleLabel == null) return;

        // The button names the view it switches to: when the usage-instruction view is active, it
        // offers the standard label.
        if (isUvhViewActive)
        {
            UvhViewToggleButton.Background = TarifEtiketiLabelTokens.FooterUvhViewActiveBackgroundBrush;
            UvhViewToggleLabel.Foreground = TarifEtiketiLabelTokens.FooterUvhViewActiveForegroundBrush;
            UvhViewToggleLabel.Text = "Tarif Etiketi";
            UvhViewToggleButton.ToolTip = "Tarif Etiketini Göster";
        }
        else
        {
            UvhViewToggleButton.Background = Brushes.Transparent;
            UvhViewToggleLabel.Foreground = TarifEtiketiLabelTokens.FooterChipUncheckedForegroundBrush;
            UvhViewToggleLabel.Text = "U.V.H Etiketi";
            UvhViewToggleButton.ToolTip = "U.V.H Etiketini Göster";
        }
    }

    private void SyncUvhPrintTooltip(bool isPrintChecked)
    {
        if (UvhPrintCheckbox == null) return;
        // The tooltip describes what a click would do: checked means a click removes the label
        // from printing.
        UvhPrintCheckbox.ToolTip = isPrintChecked
            ? "U.V.H Etiketini Kaldır"
            : "U.V.H Etiketi Yazdır";
    }

    private static void OnShowPersonalRecipeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TarifEtiketiLabelFooterActions control) return;
        // For example, setting true shows the button and setting false collapses it, so it takes
        // up no space in the horizontal panel.
        control.PersonalRecipeButton.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
    }
}
