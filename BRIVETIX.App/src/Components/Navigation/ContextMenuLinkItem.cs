/*
 * A clickable menu row that shows an icon and a title and paints itself in one of three states:
 * active, hovered or idle. The constructor, every dependency property change, and mouse enter and
 * leave all lead to UpdateVisuals. UpdateVisuals reads the properties and the private hover flag,
 * then sets the border background, the text colour and the icon. Releasing the left button over
 * the border raises the bubbling Click routed event, which a parent such as ContextSideMenu
 * listens to.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Navigation;

public partial class ContextMenuLinkItem : UserControl
{
    /// <summary>
    /// Bubbling strategy, so containers further up the tree can also handle a Click from any row
    /// inside them.
    /// </summary>
    public static readonly RoutedEvent ClickEvent =
        EventManager.RegisterRoutedEvent(
            nameof(Click),
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(ContextMenuLinkItem));

    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(
            nameof(Title),
            typeof(string),
            typeof(ContextMenuLinkItem),
            new PropertyMetadata(string.Empty, OnVisualPropertyChanged));

    public static readonly DependencyProperty IconSourceProperty =
        DependencyProperty.Register(
            nameof(IconSource),
            typeof(string),
            typeof(ContextMenuLinkItem),
            new PropertyMetadata(string.Empty, OnVisualPropertyChanged));

    public static readonly DependencyProperty IsActiveProperty =
        DependencyProperty.Register(
            nameof(IsActive),
            typeof(bool),
            typeof(ContextMenuLinkItem),
            new PropertyMetadata(false, OnVisualPropertyChanged));

    public static readonly DependencyProperty ShowHoverBackgroundProperty =
        DependencyProperty.Register(
            nameof(ShowHoverBackground),
            typeof(bool),
            typeof(ContextMenuLinkItem),
            new PropertyMetadata(true, OnVisualPropertyChanged));

    public static readonly DependencyProperty HoverAsActiveProperty =
        DependencyProperty.Register(
            nameof(HoverAsActive),
            typeof(bool),
            typeof(ContextMenuLinkItem),
            new PropertyMetadata(false, OnVisualPropertyChanged));

    /// <summary>
    /// Hover is a plain field, not a dependency property, because only mouse enter and leave change
    /// it; UpdateVisuals reads it only when the row is not active.
    /// </summary>
    private bool _isHovered;

    public event RoutedEventHandler? Click
    {
        add => AddHandler(ClickEvent, value);
        remove => RemoveHandler(ClickEvent, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string IconSource
    {
        get => (string)GetValue(IconSourceProperty);
        set => SetValue(IconSourceProperty, value);
    }

    public bool IsActive
    {
        get => (bool)GetValue(IsActiveProperty);
        set => SetValue(IsActiveProperty, value);
    }

    public bool ShowHoverBackground
    {
        get => (bool)GetValue(ShowHoverBackgroundProperty);
        set => SetValue(ShowHoverBackgroundProperty, value);
    }

    public bool HoverAsActive
    {
        get => (bool)GetValue(HoverAsActiveProperty);
        set => SetValue(HoverAsActiveProperty, value);
    }

    public ContextMenuLinkItem()
    {
        InitializeComponent();
        // Runs after InitializeComponent because it writes HitBorder, TitleText and IconView,
        // which exist only once that call returns; it also paints the idle state, since default
        // property values never fire OnVisualPropertyChanged.
        UpdateVisuals();
    }

    private static void OnVisualPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is ContextMenuLinkItem control)
            control.UpdateVisuals();
    }

    private void UpdateVisuals()
    {
        TitleText.Text = Title;

        // Active takes priority over hover, so an active row keeps its active look while the
        // pointer is over it.
        if (IsActive)
        {
            HitBorder.Background = SidebarNavTokens.CloneBrush("#0073FD");
            TitleText.Foreground = SidebarNavTokens.CloneBrush("#FFFFFF");
            SetIcon(SidebarNavTokens.GetActiveIconSource(IconSource));
            return;
        }

        if (_isHovered)
        {
            // When ShowHoverBackground is false, a hovered row still switches its text colour and
            // icon but keeps a transparent background.
            HitBorder.Background = ShowHoverBackground
                ? SidebarNavTokens.CloneBrush("#7CB3FF")
                : Brushes.Transparent;
            TitleText.Foreground = SidebarNavTokens.CloneBrush("#FFFFFF");
            SetIcon(SidebarNavTokens.GetActiveIconSource(IconSource));
            return;
        }

        HitBorder.Background = Brushes.Transparent;
        TitleText.Foreground = SidebarNavTokens.CloneBrush("#475569");
        SetIcon(IconSource);
    }

    private void SetIcon(string path)
    {
        // An empty or whitespace path clears the icon instead of building a Uri;
        // RelativeOrAbsolute accepts both rooted relative paths like "/Assets/..." and absolute
        // URIs.
        IconView.Source = string.IsNullOrWhiteSpace(path)
            ? null
            : new Uri(path, UriKind.RelativeOrAbsolute);
    }

    /// <summary>
    /// The event source is the control itself rather than the inner border, so handlers see the row
    /// that was clicked.
    /// </summary>
    private void HitBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        RaiseEvent(new RoutedEventArgs(ClickEvent, this));
    }

    private void HitBorder_MouseEnter(object sender, MouseEventArgs e)
    {
        // Entering an active row leaves the flag false; if the row is later deactivated while the
        // pointer stays over it, it shows idle until the pointer enters again.
        if (IsActive)
            return;

        _isHovered = true;
        UpdateVisuals();
    }

    private void HitBorder_MouseLeave(object sender, MouseEventArgs e)
    {
        // Leave always clears the flag, even on an active row, so a hover flag set before
        // activation does not survive once the pointer has left.
        _isHovered = false;
        UpdateVisuals();
    }
}
