/*
 * Provides a content container whose card padding, outer margin, corner radius and shadow opacity,
 * blur and depth are dependency properties, so they can be set per instance, styled or bound. Each
 * property has a default, either from SettingsPageTokens or a fixed number. The control defines no
 * layout of its own. The static constructor makes WPF look up the default style keyed to
 * SettingsFormCard in the theme resources, and that style's template is what can use these values.
 * Each instance also turns off clipping in its constructor.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Panels;

public class SettingsFormCard : ContentControl
{
    /// <summary>
    /// The default comes from SettingsPageTokens, so a card left unset matches the shared page
    /// spacing, and setting the value on one card changes only that instance.
    /// </summary>
    public static readonly DependencyProperty CardPaddingProperty =
        DependencyProperty.Register(
            nameof(CardPadding),
            typeof(Thickness),
            typeof(SettingsFormCard),
            new PropertyMetadata(SettingsPageTokens.FormCardPadding));

    public static readonly DependencyProperty CardOuterMarginProperty =
        DependencyProperty.Register(
            nameof(CardOuterMargin),
            typeof(Thickness),
            typeof(SettingsFormCard),
            new PropertyMetadata(SettingsPageTokens.FormCardOuterMargin));

    public static readonly DependencyProperty CardCornerRadiusProperty =
        DependencyProperty.Register(
            nameof(CardCornerRadius),
            typeof(CornerRadius),
            typeof(SettingsFormCard),
            new PropertyMetadata(SettingsPageTokens.FormCardCornerRadiusValue));

    /// <summary>
    /// This default is a fixed 0.06 rather than a token, and the registration does not coerce or
    /// clamp it, so any double value is accepted.
    /// </summary>
    public static readonly DependencyProperty CardShadowOpacityProperty =
        DependencyProperty.Register(
            nameof(CardShadowOpacity),
            typeof(double),
            typeof(SettingsFormCard),
            new PropertyMetadata(0.06));

    /// <summary>
    /// The d suffix keeps the default a double. A plain 40 would box as an Int32, and Register
    /// rejects a default whose type does not match the property type.
    /// </summary>
    public static readonly DependencyProperty CardShadowBlurRadiusProperty =
        DependencyProperty.Register(
            nameof(CardShadowBlurRadius),
            typeof(double),
            typeof(SettingsFormCard),
            new PropertyMetadata(40d));

    public static readonly DependencyProperty CardShadowDepthProperty =
        DependencyProperty.Register(
            nameof(CardShadowDepth),
            typeof(double),
            typeof(SettingsFormCard),
            new PropertyMetadata(1d));

    static SettingsFormCard()
    {
        // Without this override the control would use ContentControl's default style and ignore
        // any theme style keyed to SettingsFormCard.
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(SettingsFormCard),
            new FrameworkPropertyMetadata(typeof(SettingsFormCard)));
    }

    public Thickness CardPadding
    {
        get => (Thickness)GetValue(CardPaddingProperty);
        set => SetValue(CardPaddingProperty, value);
    }

    public Thickness CardOuterMargin
    {
        get => (Thickness)GetValue(CardOuterMarginProperty);
        set => SetValue(CardOuterMarginProperty, value);
    }

    public CornerRadius CardCornerRadius
    {
        get => (CornerRadius)GetValue(CardCornerRadiusProperty);
        set => SetValue(CardCornerRadiusProperty, value);
    }

    public double CardShadowOpacity
    {
        get => (double)GetValue(CardShadowOpacityProperty);
        set => SetValue(CardShadowOpacityProperty, value);
    }

    public double CardShadowBlurRadius
    {
        get => (double)GetValue(CardShadowBlurRadiusProperty);
        set => SetValue(CardShadowBlurRadiusProperty, value);
    }

    public double CardShadowDepth
    {
        get => (double)GetValue(CardShadowDepthProperty);
        set => SetValue(CardShadowDepthProperty, value);
    }

    public SettingsFormCard()
    {
        // Allow the shadow to extend past the card bounds without being clipped.
        ClipToBounds = false;
    }
}
