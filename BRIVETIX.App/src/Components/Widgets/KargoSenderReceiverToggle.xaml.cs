/*
 * Keeps the sender/receiver choice in one two-way bindable bool that both segment clicks and
 * outside bindings write to. Every change runs the property callback, which slides the pill and
 * then restyles both icons and labels. Changes made before Loaded snap the pill into place, and
 * later ones animate it over 240 ms.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Widgets;

/// <summary>
/// A sliding gönderici/alıcı pill-toggle: a rounded selection pill animates
/// between the two segments on click, the active segment shows the active icon,
/// the inactive one shows the plain icon, and labels swap between SemiBold/Normal
/// weight and the active/inactive foreground.
/// </summary>
public partial class KargoSenderReceiverToggle : UserControl
{
    /// <summary>
    /// Defaults to true, so the sender segment starts out selected. Two-way binding by default
    /// sends click-driven changes back to a bound source without extra binding setup.
    /// </summary>
    public static readonly DependencyProperty IsGondericiSelectedProperty =
        DependencyProperty.Register(
            nameof(IsGondericiSelected),
            typeof(bool),
            typeof(KargoSenderReceiverToggle),
            new FrameworkPropertyMetadata(
                defaultValue: true,
                flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                propertyChangedCallback: OnSelectionChanged));

    /// <summary>
    /// Set only in the Loaded handler. It decides whether a selection change animates or snaps.
    /// </summary>
    private bool _isLoaded;

    public bool IsGondericiSelected
    {
        get => (bool)GetValue(IsGondericiSelectedProperty);
        set => SetValue(IsGondericiSelectedProperty, value);
    }

    public KargoSenderReceiverToggle()
    {
        InitializeComponent();
        // WPF does not raise the changed callback for a property's default value, so this first
        // unanimated apply is what sets the pill position and label styling on startup.
        Loaded += (_, _) =>
        {
            _isLoaded = true;
            ApplyVisualState(animate: false);
        };
    }

    private static void OnSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is KargoSenderReceiverToggle toggle)
            toggle.ApplyVisualState(animate: toggle._isLoaded);
    }

    private void Gonderici_Click(object sender, MouseButtonEventArgs e)
    {
        // Writes only when the value differs, so clicking the segment that is already selected
        // changes nothing.
        if (!IsGondericiSelected)
            IsGondericiSelected = true;
    }

    private void Alici_Click(object sender, MouseButtonEventArgs e)
    {
        if (IsGondericiSelected)
            IsGondericiSelected = false;
    }

    private void ApplyVisualState(bool animate)
    {
        // Returns early if the callback runs before InitializeComponent has assigned the named
        // elements.
        if (SelectionPillTransform is null || GondericiIcon is null || AliciIcon is null) return;

        // 113.927 matches each grid column's width, so the pill sits in column 0 and moves exactly
        // one column right when the receiver is selected.
        var targetX = IsGondericiSelected ? 0.0 : 113.927;

        if (!animate)
        {
            // Clears any running pill animation first, because an active animation would keep
            // overriding the local X value.
            SelectionPillTransform.BeginAnimation(TranslateTransform.XProperty, null);
            SelectionPillTransform.X = targetX;
        }
        else
        {
            // No From is set, so the slide starts from the pill's current position, and a click
            // during a slide reverses it smoothly.
            var pillAnim = new DoubleAnimation
            {
                To = targetX,
                Duration = TimeSpan.FromMilliseconds(240),
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseInOut }
            };
            SelectionPillTransform.BeginAnimation(TranslateTransform.XProperty, pillAnim);
        }

        // Icons and labels switch at once and are not animated with the pill.
        ApplyLabelState();
    }

    private void ApplyLabelState()
    {
        if (IsGondericiSelected)
        {
            GondericiIcon.Source = KargoEtiketiIcons.GondericiActive;
            GondericiLabel.FontWeight = FontWeights.SemiBold;
            GondericiLabel.Foreground = KargoSenderReceiverToggleTokens.ActiveForegroundBrush;

            AliciIcon.Source = KargoEtiketiIcons.Alici;
            AliciLabel.FontWeight = FontWeights.Normal;
            AliciLabel.Foreground = KargoSenderReceiverToggleTokens.InactiveForegroundBrush;
        }
        else
        {
            GondericiIcon.Source = KargoEtiketiIcons.Gonderici;
            GondericiLabel.FontWeight = FontWeights.Normal;
            GondericiLabel.Foreground = KargoSenderReceiverToggleTokens.InactiveForegroundBrush;

            AliciIcon.Source = KargoEtiketiIcons.AliciActive;
            AliciLabel.FontWeight = FontWeights.SemiBold;
            AliciLabel.Foreground = KargoSenderReceiverToggleTokens.ActiveForegroundBrush;
        }
    }
}
