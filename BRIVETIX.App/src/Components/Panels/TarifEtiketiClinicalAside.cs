/*
 * Hosts an empty-state panel next to a toggle tab, with the IsExpanded dependency property driving
 * everything. Each change, from the tab click or from outside, goes through OnIsExpandedChanged
 * into ApplyExpandedState. That method swaps the toggle icon, then either slides the content in
 * from 12 px right while fading it in, or fades it out before collapsing it. ExpandedChanged fires
 * immediately on expand, but on collapse only after the exit storyboard finishes.
 * HidePanelImmediate bypasses all of this through a suppression flag and raises no event. The
 * empty state's refresh click is re-raised as this control's RefreshClick.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BRIVETIX.App.Components.Buttons;
namespace BRIVETIX.App.Components.Panels;

/// <summary>Tarif Etiketi paneli için kayan sekme. Merkezi <see cref="LabelToolbarHoverHelper"/> vurgusu kullanır.</summary>
public partial class TarifEtiketiClinicalAside : UserControl
{
    /// <summary>
    /// Defaults to true, so a new panel counts as expanded even though no callback runs for that
    /// default value.
    /// </summary>
    public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
        nameof(IsExpanded),
        typeof(bool),
        typeof(TarifEtiketiClinicalAside),
        new PropertyMetadata(true, OnIsExpandedChanged));

    /// <summary>
    /// True only while the exit storyboard runs; ApplyExpandedState returns before touching the
    /// content while it is set, unless the change expands the panel again.
    /// </summary>
    private bool _isAnimating;
    /// <summary>
    /// Set only around the SetCurrentValue call in HidePanelImmediate, so the property callback
    /// skips ApplyExpandedState there.
    /// </summary>
    private bool _suppressExpandAnimation;
    /// <summary>
    /// Bumped to invalidate a pending exit completion; only the completion of the latest exit acts.
    /// </summary>
    private int _exitAnimationVersion;

    public event EventHandler<bool>? ExpandedChanged;
    public event RoutedEventHandler? RefreshClick;

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    public TarifEtiketiClinicalAside()
    {
        InitializeComponent();

        // Re-raises with this control as sender, passing the original routed arguments through.
        EmptyState.RefreshClick += (_, e) => RefreshClick?.Invoke(this, e);
        LabelToolbarHoverHelper.Attach(ToggleButtonHost);
        // Required because the IsExpanded callback never runs for the default value, so the icon
        // would otherwise stay unset.
        UpdateToggleIcon();
    }

    private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is TarifEtiketiClinicalAside control && !control._suppressExpandAnimation)
        {
            control.ApplyExpandedState(animate: true);
        }
    }

    /// <summary>
    /// SetCurrentValue keeps any binding on IsExpanded instead of overwriting it with a local
    /// value. Clearing _isAnimating first means the next toggle is not blocked by a pending exit.
    /// ExpandedChanged is not raised.
    /// </summary>
    public void HidePanelImmediate()
    {
        _isAnimating = false;
        _exitAnimationVersion++;
        _suppressExpandAnimation = true;
        SetCurrentValue(IsExpandedProperty, false);
        _suppressExpandAnimation = false;

        // After this, PanelBorder becomes visible again only through ApplyExpandedState, in either
        // direction.
        PanelBorder.Visibility = Visibility.Collapsed;
        ContentHost.Visibility = Visibility.Collapsed;
        ContentHost.Opacity = 0;
        ContentHost.RenderTransform = Transform.Identity;
        UpdateToggleIcon();
    }

    public void PlayEnterAnimation()
    {
        if (!IsExpanded)
        {
            return;
        }

        ContentHost.Visibility = Visibility.Visible;
        ContentHost.Opacity = 0;
        // A fresh TranslateTransform is needed because the storyboard path animates
        // TranslateTransform.X. The Transform.Identity left by the reset paths is not a
        // TranslateTransform, so that path would not resolve.
        ContentHost.RenderTransform = new TranslateTransform(12, 0);

        var storyboard = CreateSlideFadeStoryboard(ContentHost, fromOpacity: 0, toOpacity: 1, fromX: 12, toX: 0);
        storyboard.Begin();
    }

    private void PlayExitAnimation(Action onCompleted)
    {
        // Starts from a fully shown, unshifted state even if an enter animation was cut short.
        ContentHost.Opacity = 1;
        ContentHost.RenderTransform = new TranslateTransform(0, 0);

        var storyboard = CreateSlideFadeStoryboard(ContentHost, fromOpacity: 1, toOpacity: 0, fromX: 0, toX: 12);
        var version = ++_exitAnimationVersion;
        // Resets the content to the same collapsed state as the non-animated branch before handing
        // control back to the caller.
        storyboard.Completed += (_, _) =>
        {
            if (version != _exitAnimationVersion)
            {
                return;
            }

            ContentHost.Visibility = Visibility.Collapsed;
            ContentHost.Opacity = 0;
            ContentHost.RenderTransform = Transform.Identity;
            onCompleted();
        };
        storyboard.Begin();
    }

    /// <summary>
    /// Both animations share the 220 ms duration and the quadratic ease-out, so fade and slide end
    /// together. For example, the enter animation covers most of its 12 px early and settles at X =
    /// 0 and opacity 1.
    /// </summary>
    private static Storyboard CreateSlideFadeStoryboard(
        UIElement target,
        double fromOpacity,
        double toOpacity,
        double fromX,
        double toX)
    {
        var duration = TimeSpan.FromMilliseconds(220);
        var ease = new QuadraticEase { EasingMode = EasingMode.EaseOut };

        var opacityAnimation = new DoubleAnimation
        {
            From = fromOpacity,
            To = toOpacity,
            Duration = duration,
            EasingFunction = ease
        };

        var slideAnimation = new DoubleAnimation
        {
            From = fromX,
            To = toX,
            Duration = duration,
            EasingFunction = ease
        };

        // Targets are set on the element directly rather than by name, so Begin() needs no name
        // scope.
        Storyboard.SetTarget(opacityAnimation, target);
        Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath(UIElement.OpacityProperty));

        Storyboard.SetTarget(slideAnimation, target);
        Storyboard.SetTargetProperty(slideAnimation, new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.X)"));

        var storyboard = new Storyboard();
        storyboard.Children.Add(opacityAnimation);
        storyboard.Children.Add(slideAnimation);
        return storyboard;
    }

    private void ApplyExpandedState(bool animate)
    {
        UpdateToggleIcon();
        // The control and its border are shown on every change, which is how a toggle after
        // HidePanelImmediate brings the panel back.
        Visibility = Visibility.Visible;
        PanelBorder.Visibility = Visibility.Visible;

        // During an exit, a new collapse only updates the icon. An expand cancels the pending
        // completion so it no longer collapses the content or raises ExpandedChanged(false).
        if (_isAnimating)
        {
            if (!IsExpanded)
            {
                return;
            }

            _isAnimating = false;
            _exitAnimationVersion++;
        }

        if (IsExpanded)
        {
            ContentHost.Visibility = Visibility.Visible;
            ExpandedChanged?.Invoke(this, true);

            if (animate)
            {
                PlayEnterAnimation();
            }
            else
            {
                ContentHost.Opacity = 1;
                ContentHost.RenderTransform = Transform.Identity;
            }

            return;
        }

        if (!animate)
        {
            ContentHost.Visibility = Visibility.Collapsed;
            ContentHost.Opacity = 0;
            ContentHost.RenderTransform = Transform.Identity;
            ExpandedChanged?.Invoke(this, false);
            return;
        }

        // Set before the storyboard starts and cleared in its completion callback, so
        // ExpandedChanged(false) follows the visual collapse.
        _isAnimating = true;
        PlayExitAnimation(() =>
        {
            _isAnimating = false;
            ExpandedChanged?.Invoke(this, false);
        });
    }

    private void UpdateToggleIcon()
    {
        ToggleIcon.Source = new Uri(
            IsExpanded
                ? "/Assets/Icons/ContextMenu/menu-open.svg"
                : "/Assets/Icons/ContextMenu/menu-close.svg",
            UriKind.RelativeOrAbsolute);
    }

    private void ToggleButtonHost_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        // Going through the property makes a click follow the same callback path as an external
        // set.
        IsExpanded = !IsExpanded;
    }
}
