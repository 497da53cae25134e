/*
 * Shows a toast card whose gradient wash, status icon or logo, title and message are rebuilt by
 * UpdateVisuals. That happens once in the constructor and again whenever Variant, Title or Message
 * changes. Variant selects two colours and an icon, which ApplyStatus paints as a horizontal
 * gradient fading to white. A click anywhere on the card raises NotificationClicked unless it
 * lands inside the close or details button. The details button appears only when
 * AppEnvironment.IsDevelopment is true and ErrorDetail is set, and it raises DetailsRequested; the
 * close button just collapses the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Config;
using BRIVETIX.App.Services;
namespace BRIVETIX.App.Components.Notifications;

public enum WindowsNotificationVariant
{
    Info,
    Success,
    Warning,
    Error,
    Soft,
    LogoRenkleri,
    Beyaz
}

public partial class WindowsNotification : UserControl
{
    public static readonly DependencyProperty VariantProperty = DependencyProperty.Register(
        nameof(Variant),
        typeof(WindowsNotificationVariant),
        typeof(WindowsNotification),
        new PropertyMetadata(
            WindowsNotificationVariant.Info,
            OnVisualPropertyChanged));

    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title),
        typeof(string),
        typeof(WindowsNotification),
        new PropertyMetadata(string.Empty, OnVisualPropertyChanged));

    public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(
        nameof(Message),
        typeof(string),
        typeof(WindowsNotification),
        new PropertyMetadata(string.Empty, OnVisualPropertyChanged));

    /// <summary>
    /// Has its own callback because it affects only the details button's visibility, not the wash
    /// or texts.
    /// </summary>
    public static readonly DependencyProperty ErrorDetailProperty = DependencyProperty.Register(
        nameof(ErrorDetail),
        typeof(AppErrorDetail),
        typeof(WindowsNotification),
        new PropertyMetadata(null, OnErrorDetailChanged));

    public WindowsNotificationVariant Variant
    {
        get => (WindowsNotificationVariant)GetValue(VariantProperty);
        set => SetValue(VariantProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public AppErrorDetail? ErrorDetail
    {
        get => (AppErrorDetail?)GetValue(ErrorDetailProperty);
        set => SetValue(ErrorDetailProperty, value);
    }

    public event EventHandler? DetailsRequested;
    public event EventHandler? NotificationClicked;

    public WindowsNotification()
    {
        InitializeComponent();
        // Property callbacks do not run for default values, so these calls are what first fill the
        // texts, wash and button state.
        UpdateVisuals();
        UpdateDetailsButton();
        // Runs in the tunnelling phase before any child button sees the mouse-up. Marking the
        // event handled would stop that button's own click, which is why clicks inside Close or
        // Details return early.
        RootBorder.PreviewMouseLeftButtonUp += RootBorder_PreviewMouseLeftButtonUp;
    }

    private void RootBorder_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // OriginalSource is the deepest element hit, such as something inside a button's template,
        // so ancestry is walked rather than compared directly.
        if (e.OriginalSource is DependencyObject source &&
            (IsDescendantOf(source, CloseButton) || IsDescendantOf(source, DetailsButton)))
        {
            return;
        }

        NotificationClicked?.Invoke(this, EventArgs.Empty);
        e.Handled = true;
    }

    /// <summary>
    /// Returns true if ancestor is source itself or any visual parent of it; reaching the root
    /// without a match returns false.
    /// </summary>
    private static bool IsDescendantOf(DependencyObject source, DependencyObject ancestor)
    {
        for (var current = source; current is not null; current = VisualTreeHelper.GetParent(current))
        {
            if (ReferenceEquals(current, ancestor))
            {
                return true;
            }
        }

        return false;
    }

    private static void OnVisualPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is WindowsNotification notification)
        {
            notification.UpdateVisuals();
        }
    }

    private static void OnErrorDetailChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is WindowsNotification notification)
        {
            notification.UpdateDetailsButton();
        }
    }

    private void UpdateDetailsButton()
    {
        // Re-evaluated only in the constructor and on ErrorDetail changes, so IsDevelopment is
        // read at those moments only.
        DetailsButton.Visibility = AppEnvironment.IsDevelopment && ErrorDetail is not null
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private void UpdateVisuals()
    {
        TitleText.Text = Title;
        MessageText.Text = Message;

        // Soft reuses Success styling, LogoRenkleri shows the logo instead of an icon, and Beyaz
        // pairs a white wash with the info icon. Info and any value outside the enum fall through
        // to the default.
        switch (Variant)
        {
            case WindowsNotificationVariant.Success:
            case WindowsNotificationVariant.Soft:
                ApplyStatus("#E5F8F0", "#EBFCF4", "/Assets/Icons/Notifications/ToastSuccess.svg");
                break;
            case WindowsNotificationVariant.Warning:
                ApplyStatus("#FBEBC7", "#FEF6E0", "/Assets/Icons/Notifications/ToastWarning.svg");
                break;
            case WindowsNotificationVariant.Error:
                ApplyStatus("#FFDDD7", "#FEEEED", "/Assets/Icons/Notifications/ToastError.svg");
                break;
            case WindowsNotificationVariant.LogoRenkleri:
                ApplyStatus("#ECF5FF", "#EAF8FF", null, showLogo: true);
                break;
            case WindowsNotificationVariant.Beyaz:
                ApplyStatus("#FFFFFF", "#F8FAFC", "/Assets/Icons/Notifications/ToastInfo.svg");
                break;
            default:
                ApplyStatus("#ECF5FF", "#EAF8FF", "/Assets/Icons/Notifications/ToastInfo.svg");
                break;
        }
    }

    private void ApplyStatus(string from, string via, string? statusIcon, bool showLogo = false)
    {
        RootBorder.Background = CreateWash(from, via);
        // Showing the logo always hides the status icon. With a null icon and no logo, the tile
        // would be empty, since GlyphIcon is always collapsed here.
        StatusIcon.Visibility = !showLogo && statusIcon is not null ? Visibility.Visible : Visibility.Collapsed;
        LogoIcon.Visibility = showLogo ? Visibility.Visible : Visibility.Collapsed;
        GlyphIcon.Visibility = Visibility.Collapsed;

        // With a null path, the old Source is left in place, but the status icon is already
        // collapsed, so it stays hidden.
        if (statusIcon is not null)
        {
            StatusIcon.Source = new Uri(statusIcon, UriKind.Relative);
        }
    }

    /// <summary>
    /// Builds a horizontal gradient: solid from-colour up to 8.6% of the width, blending to via at
    /// 23.3% and to white at 42.8%, then white to the right edge. Freeze makes the brush immutable
    /// once built.
    /// </summary>
    private static LinearGradientBrush CreateWash(string from, string via)
    {
        var brush = new LinearGradientBrush
        {
            StartPoint = new Point(0, 0.5),
            EndPoint = new Point(1, 0.5)
        };
        brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(from), 0.086));
        brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(via), 0.233));
        brush.GradientStops.Add(new GradientStop(Colors.White, 0.428));
        brush.Freeze();
        return brush;
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        // Only hides the card; it stays in the tree and no event tells the host it was closed.
        Visibility = Visibility.Collapsed;
    }

    private void DetailsButton_Click(object sender, RoutedEventArgs e)
    {
        DetailsRequested?.Invoke(this, EventArgs.Empty);
    }
}
