/*
 * A collapsible side panel that builds one ContextMenuLinkItem per entry in Entries, with optional
 * divider lines between them, highlights the row whose key equals ActiveKey, and reports clicks
 * through ItemClick with the entry key. IsExpanded drives a slide-and-fade of PanelBorder and sets
 * the toggle button's icon and position. ExpandedChanged fires as soon as the panel is shown, but
 * when collapsing with animation it fires only after the exit storyboard finishes. While that exit
 * runs, _isAnimating makes ApplyExpandedState ignore new state changes. HidePanelImmediate
 * collapses the panel without going through the animation path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Navigation;

public partial class ContextSideMenu : UserControl
{
    /// <summary>
    /// Carries the Key of the clicked entry, not its title.
    /// </summary>
    public event EventHandler<string>? ItemClick;
    /// <summary>
    /// Raised with true when the panel is shown and with false once it is fully hidden.
    /// </summary>
    public event EventHandler<bool>? ExpandedChanged;

    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(
            nameof(Title),
            typeof(string),
            typeof(ContextSideMenu),
            new PropertyMetadata(string.Empty, OnVisualPropertyChanged));

    public static readonly DependencyProperty EntriesProperty =
        DependencyProperty.Register(
            nameof(Entries),
            typeof(IReadOnlyList<ContextSideMenuEntry>),
            typeof(ContextSideMenu),
            new PropertyMetadata(null, OnEntriesChanged));

    public static readonly DependencyProperty ActiveKeyProperty =
        DependencyProperty.Register(
            nameof(ActiveKey),
            typeof(string),
            typeof(ContextSideMenu),
            new PropertyMetadata(string.Empty, OnVisualPropertyChanged));

    /// <summary>
    /// Defaults to true, so the panel starts open; the default value does not run
    /// OnIsExpandedChanged.
    /// </summary>
    public static readonly DependencyProperty IsExpandedProperty =
        DependencyProperty.Register(
            nameof(IsExpanded),
            typeof(bool),
            typeof(ContextSideMenu),
            new PropertyMetadata(true, OnIsExpandedChanged));

    public static readonly DependencyProperty FooterContentProperty =
        DependencyProperty.Register(
            nameof(FooterContent),
            typeof(UIElement),
            typeof(ContextSideMenu),
            new PropertyMetadata(null, OnFooterContentChanged));

    /// <summary>
    /// True only while the exit storyboard runs.
    /// </summary>
    private bool _isAnimating;
    /// <summary>
    /// Lets HidePanelImmediate change IsExpanded without the change callback starting an animation.
    /// </summary>
    private bool _suppressExpandAnimation;

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public IReadOnlyList<ContextSideMenuEntry> Entries
    {
        get => (IReadOnlyList<ContextSideMenuEntry>)GetValue(EntriesProperty);
        set => SetValue(EntriesProperty, value);
    }

    public string ActiveKey
    {
        get => (string)GetValue(ActiveKeyProperty);
        set => SetValue(ActiveKeyProperty, value);
    }

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    public UIElement? FooterContent
    {
        get => (UIElement?)GetValue(FooterContentProperty);
        set => SetValue(FooterContentProperty, value);
    }

    public ContextSideMenu()
    {
        InitializeComponent();
        // Collapsed up front because OnFooterContentChanged runs only when the value changes away
        // from the null default.
        FooterHost.Visibility = Visibility.Collapsed;
        UpdateToggleChrome();
    }

    /// <summary>
    /// Title and ActiveKey share this callback, so a change to either one refreshes both the
    /// heading and the active highlighting.
    /// </summary>
    private static void OnVisualPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ContextSideMenu control)
            return;

        control.UpdateTitle();
        control.UpdateItemsVisual();
    }

    private static void OnEntriesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is ContextSideMenu control)
            control.RebuildItems();
    }

    private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is ContextSideMenu control && !control._suppressExpandAnimation)
            control.ApplyExpandedState(animate: true);
    }

    private static void OnFooterContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ContextSideMenu control)
            return;

        control.FooterHost.Visibility = e.NewValue is null ? Visibility.Collapsed : Visibility.Visible;
    }

    private void UpdateTitle()
    {
        // Turkish culture rules for upper case map "i" to "İ" rather than "I".
        TitleText.Text = string.IsNullOrWhiteSpace(Title)
            ? string.Empty
            : Title.ToUpper(CultureInfo.GetCultureInfo("tr-TR"));
    }

    private void RebuildItems()
    {
        // Rebuilds from scratch; the old rows are dropped together with their Click handlers.
        ItemsHost.Children.Clear();

        if (Entries is null || Entries.Count == 0)
            return;

        foreach (ContextSideMenuEntry entry in Entries)
        {
            // The first row gets no top margin and later rows get 8 plus SectionTopSpacing. With a
            // divider and a SectionTopSpacing of 0, lineGap = 45 - 1 = 44 and half = 22. The
            // divider then gets a top margin of 8 + 22 = 30 and a bottom margin of 22, and the row
            // gets 0. Subtracting 1 accounts for the divider's 1px height. A divider requested on
            // the first entry is skipped.
            double marginTop = ItemsHost.Children.Count == 0 ? 0 : 8;
            if (entry.ShowSectionDividerBefore && ItemsHost.Children.Count > 0)
            {
                // A positive SectionTopSpacing replaces the 45 default; for example, 25 gives a
                // gap of 24 and halves of 12.
                double lineGap = (entry.SectionTopSpacing > 0 ? entry.SectionTopSpacing : 45) - 1;
                double half = lineGap / 2;
                ItemsHost.Children.Add(CreateSectionDivider(marginTop + half, half));
                marginTop = 0;
            }
            else if (ItemsHost.Children.Count > 0)
            {
                marginTop += entry.SectionTopSpacing;
            }

            var item = new ContextMenuLinkItem
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0, marginTop, 0, 0),
                Title = entry.Title,
                IconSource = entry.IconSource,
                HoverAsActive = false,
                ShowHoverBackground = true
            };

            // The lambda captures this iteration's entry, so each row reports its own key.
            item.Click += (_, _) => ItemClick?.Invoke(this, entry.Key);
            ItemsHost.Children.Add(item);
        }

        // New rows are created inactive, so ActiveKey has to be applied to them again.
        UpdateItemsVisual();
    }

    private static Border CreateSectionDivider(double marginTop, double marginBottom)
    {
        return new Border
        {
            Height = 1,
            Margin = new Thickness(0, marginTop, 0, marginBottom),
            Background = ContextSideMenuTokens.SectionDividerBrush,
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
    }

    private void UpdateItemsVisual()
    {
        if (Entries is null || Entries.Count == 0)
            return;

        // Rows are paired with entries by position. OfType skips the divider Borders, so the n-th
        // link item matches the n-th entry. Keys must be unique and non-null, because ToDictionary
        // throws otherwise.
        Dictionary<string, ContextMenuLinkItem> map = ItemsHost.Children
            .OfType<ContextMenuLinkItem>()
            .Zip(Entries, (control, entry) => new { control, entry.Key })
            .ToDictionary(x => x.Key, x => x.control);

        // Because keys are unique, at most one row is active; an ActiveKey that matches no entry
        // leaves every row inactive.
        foreach (KeyValuePair<string, ContextMenuLinkItem> pair in map)
            pair.Value.IsActive = pair.Key == ActiveKey;
    }

    public void HidePanelImmediate()
    {
        // Resets the flag so that the next ApplyExpandedState call is not ignored.
        _isAnimating = false;
        _suppressExpandAnimation = true;
        // SetCurrentValue changes the effective value without replacing a binding. The suppression
        // flag stops the change callback from animating, and ExpandedChanged is not raised here.
        SetCurrentValue(IsExpandedProperty, false);
        _suppressExpandAnimation = false;
        PanelBorder.Visibility = Visibility.Collapsed;
        PanelBorder.Opacity = 0;
        PanelBorder.RenderTransform = Transform.Identity;
        UpdateToggleChrome();
    }

    public void PlayEnterAnimation()
    {
        // Does nothing while collapsed.
        if (!IsExpanded)
            return;

        PanelBorder.Visibility = Visibility.Visible;
        PanelBorder.Opacity = 0;
        // A fresh TranslateTransform is required because the storyboard animates the path
        // (UIElement.RenderTransform).(TranslateTransform.X).
        PanelBorder.RenderTransform = new TranslateTransform(-12, 0);

        // Slides in from 12px to the left while fading from transparent to opaque.
        CreateSlideFadeStoryboard(0, 1, -12, 0).Begin();
    }

    /// <summary>
    /// onCompleted runs only after the storyboard has finished and the panel has been collapsed.
    /// </summary>
    private void PlayExitAnimation(Action onCompleted)
    {
        PanelBorder.Opacity = 1;
        PanelBorder.RenderTransform = new TranslateTransform(0, 0);

        Storyboard storyboard = CreateSlideFadeStoryboard(1, 0, 0, -12);
        storyboard.Completed += (_, _) =>
        {
            PanelBorder.Visibility = Visibility.Collapsed;
            onCompleted();
        };

        storyboard.Begin();
    }

    private Storyboard CreateSlideFadeStoryboard(double fromOpacity, double toOpacity, double fromX, double toX)
    {
        // Fade and slide share the same duration and easing, so they finish together.
        TimeSpan duration = TimeSpan.FromMilliseconds(220);
        var ease = new QuadraticEase { EasingMode = EasingMode.EaseOut };

        var storyboard = new Storyboard();

        var fade = new DoubleAnimation
        {
            From = fromOpacity,
            To = toOpacity,
            Duration = duration,
            EasingFunction = ease
        };
        Storyboard.SetTarget(fade, PanelBorder);
        Storyboard.SetTargetProperty(fade, new PropertyPath(UIElement.OpacityProperty));

        var slide = new DoubleAnimation
        {
            From = fromX,
            To = toX,
            Duration = duration,
            EasingFunction = ease
        };
        Storyboard.SetTarget(slide, PanelBorder);
        Storyboard.SetTargetProperty(slide, new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.X)"));

        storyboard.Children.Add(fade);
        storyboard.Children.Add(slide);

        return storyboard;
    }

    private void ApplyExpandedState(bool animate)
    {
        // The toggle icon and position update before the _isAnimating check, so they follow
        // IsExpanded even when this call is ignored during an exit.
        UpdateToggleChrome();
        Visibility = Visibility.Visible;

        // During an exit animation the new state is not applied, so the panel is not re-shown by
        // this call.
        if (_isAnimating)
            return;

        if (IsExpanded)
        {
            PanelBorder.Visibility = Visibility.Visible;
            // Raised immediately, before the enter animation plays.
            ExpandedChanged?.Invoke(this, true);

            if (animate)
            {
                PlayEnterAnimation();
            }
            else
            {
                PanelBorder.Opacity = 1;
                PanelBorder.RenderTransform = Transform.Identity;
            }

            return;
        }

        if (!animate)
        {
            PanelBorder.Visibility = Visibility.Collapsed;
            PanelBorder.Opacity = 0;
            PanelBorder.RenderTransform = Transform.Identity;
            ExpandedChanged?.Invoke(this, false);
            return;
        }

        // The flag is cleared and ExpandedChanged(false) is raised only inside the completion
        // callback, after roughly 220 ms.
        _isAnimating = true;
        PlayExitAnimation(() =>
        {
            _isAnimating = false;
            if (IsExpanded)
            {
                ApplyExpandedState(animate: true);
                return;
            }
            ExpandedChanged?.Invoke(this, false);
        });
    }

    private void UpdateToggleChrome()
    {
        UpdateToggleIcon();
        UpdateTogglePosition();
    }

    private void UpdateToggleIcon()
    {
        ToggleIcon.Source = new Uri(
            IsExpanded
                ? "/Assets/Icons/ContextMenu/menu-close.svg"
                : "/Assets/Icons/ContextMenu/menu-open.svg",
            UriKind.RelativeOrAbsolute);
    }

    private void UpdateTogglePosition()
    {
        // The toggle sits 100px below the top and extends 16px past the panel edge: the right edge
        // when expanded, the left edge when collapsed.
        const double hiddenOverflow = 16;
        const double verticalOffset = 100;

        if (IsExpanded)
        {
            ToggleButtonHost.HorizontalAlignment = HorizontalAlignment.Right;
            ToggleButtonHost.Margin = new Thickness(0, verticalOffset, -hiddenOverflow, 0);
        }
        else
        {
            ToggleButtonHost.HorizontalAlignment = HorizontalAlignment.Left;
            ToggleButtonHost.Margin = new Thickness(-hiddenOverflow, verticalOffset, 0, 0);
        }
    }

    private void ToggleButtonHost_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // Setting the property directly runs OnIsExpandedChanged, which animates.
        IsExpanded = !IsExpanded;
    }
}
