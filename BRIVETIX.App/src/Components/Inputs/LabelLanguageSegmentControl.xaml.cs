/*
 * A horizontal picker for the label language. It builds one clickable item per entry in
 * TarifEtiketiEditorTokens.LanguageOptions and slides a white pill behind the selected one.
 * SelectedIndex drives everything: its callback restyles the item text and, once the control has
 * loaded, animates the pill to the new item. Before Loaded the item sizes are unknown, so pill
 * placement waits for Loaded, and size changes later re-snap it without animation.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Inputs;

public partial class LabelLanguageSegmentControl : UserControl
{
    public static readonly DependencyProperty SelectedIndexProperty =
        DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(LabelLanguageSegmentControl), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedIndexChanged));

    /// <summary>
    /// Raised only by a click that changes the selection. Setting SelectedIndex from code or a
    /// binding does not raise it.
    /// </summary>
    public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(nameof(SelectionChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(LabelLanguageSegmentControl));

    /// <summary>
    /// Kept in the same order as ButtonRow's children, so an item's list index equals its language
    /// index.
    /// </summary>
    private readonly List<LanguageItemHost> _items = [];
    /// <summary>
    /// False until Loaded, which stops the pill from being measured before layout has run.
    /// </summary>
    private bool _isReady;

    public LabelLanguageSegmentControl()
    {
        InitializeComponent();
        BuildItems();
    }

    public event RoutedEventHandler SelectionChanged
    {
        add => AddHandler(SelectionChangedEvent, value);
        remove => RemoveHandler(SelectionChangedEvent, value);
    }

    public int SelectedIndex
    {
        get => (int)GetValue(SelectedIndexProperty);
        set => SetValue(SelectedIndexProperty, value);
    }

    private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not LabelLanguageSegmentControl control)
        {
            return;
        }

        // Text styles do not depend on layout, so they update even before load.
        control.UpdateItemStyles();
        if (control._isReady)
        {
            control.UpdateSelectionPill(animate: true);
        }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        _isReady = true;
        // The first placement snaps into position, so the pill does not slide in from the origin.
        UpdateSelectionPill(animate: false);
    }

    private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // After a resize the pill jumps to the new item bounds instead of animating.
        UpdateSelectionPill(animate: false);
    }

    private void BuildItems()
    {
        ButtonRow.Children.Clear();
        _items.Clear();

        var labels = TarifEtiketiEditorTokens.LanguageOptions;
        for (var index = 0; index < labels.Length; index++)
        {
            // A copy is taken because the for-loop variable is shared across iterations, and
            // without it every click handler would select the index past the last item.
            var itemIndex = index;
            var text = labels[index];

            var label = new TextBlock
            {
                Text = text,
                FontFamily = new FontFamily("Inter"),
                FontSize = 12,
                LineHeight = 16,
                TextAlignment = TextAlignment.Center,
                SnapsToDevicePixels = true
            };

            var host = new Border
            {
                Background = Brushes.Transparent,
                CornerRadius = TarifEtiketiEditorTokens.LanguageItemCornerRadiusValue,
                Padding = TarifEtiketiEditorTokens.LanguageItemPadding,
                Cursor = Cursors.Hand,
                Child = label,
                SnapsToDevicePixels = true
            };

            host.MouseLeftButtonUp += (_, _) => SelectItem(itemIndex);
            var item = new LanguageItemHost(host, label);
            _items.Add(item);

            ButtonRow.Children.Add(host);
        }

        // Applies the bold selected style to the default index 0 right away.
        UpdateItemStyles();
    }

    private void SelectItem(int index)
    {
        // A click on the already selected item does nothing and raises no event.
        if (SelectedIndex == index)
        {
            return;
        }

        SelectedIndex = index;
        // The event is raised after SelectedIndex is set, so handlers read the new value.
        RaiseEvent(new RoutedEventArgs(SelectionChangedEvent, this));
    }

    private void UpdateItemStyles()
    {
        for (var i = 0; i < _items.Count; i++)
        {
            var isSelected = i == SelectedIndex;
            var target = _items[i];

            target.Label.Foreground = isSelected
                ? TarifEtiketiEditorTokens.LanguageActiveForegroundBrush
                : TarifEtiketiEditorTokens.LanguageInactiveForegroundBrush;
            target.Label.FontWeight = isSelected
                ? FontWeights.Bold
                : FontWeights.Medium;
        }
    }

    private void UpdateSelectionPill(bool animate)
    {
        // An out-of-range index, for example -1 or 5 with three items, leaves the pill where it
        // was.
        if (!_isReady || _items.Count == 0 || SelectedIndex < 0 || SelectedIndex >= _items.Count)
        {
            return;
        }

        // Forces layout so the item's position and ActualWidth are current for a selection that
        // changed in this same pass.
        ButtonRow.UpdateLayout();

        var host = _items[SelectedIndex].Host;
        // Item coordinates are taken relative to TrackGrid, because the pill canvas shares that
        // grid's origin and uses the same values.
        var location = host.TransformToAncestor(TrackGrid).Transform(new Point(0, 0));
        var width = host.ActualWidth;
        var height = host.ActualHeight;
        // A zero-sized item is treated as not laid out yet.
        if (width <= 0 || height <= 0)
        {
            return;
        }

        SelectionPill.Height = height;

        if (!animate)
        {
            SelectionPill.BeginAnimation(Canvas.LeftProperty, null);
            SelectionPill.BeginAnimation(WidthProperty, null);
            Canvas.SetLeft(SelectionPill, location.X);
            SelectionPill.Width = width;
            SelectionPill.RenderTransform = Transform.Identity;
            return;
        }

        var duration = TimeSpan.FromMilliseconds(200);
        var easing = new CubicEase { EasingMode = EasingMode.EaseOut };

        var moveAnimation = new DoubleAnimation
        {
            From = Canvas.GetLeft(SelectionPill),
            To = location.X,
            Duration = duration,
            EasingFunction = easing
        };

        var widthAnimation = new DoubleAnimation
        {
            From = double.IsNaN(SelectionPill.Width) ? width : SelectionPill.Width,
            To = width,
            Duration = duration,
            EasingFunction = easing
        };

        SelectionPill.BeginAnimation(Canvas.LeftProperty, moveAnimation);
        SelectionPill.BeginAnimation(WidthProperty, widthAnimation);

        // Scaling about the centre lets the pulse grow evenly on all sides. For an item 60 by 24
        // the centre is 30,12.
        var scaleTransform = new ScaleTransform(1, 1, width / 2, height / 2);
        SelectionPill.RenderTransform = scaleTransform;

        var scaleAnimation = new DoubleAnimationUsingKeyFrames
        {
            Duration = duration
        };
        // Pulse: scale rises to 1.04 at 90 ms, then eases back to 1.0 at 200 ms, finishing with
        // the slide. Both axes share this timeline.
        scaleAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(1.04, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(90)), easing));
        scaleAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(duration), easing));

        scaleTransform.BeginAnimation(ScaleTransform.ScaleXProperty, scaleAnimation);
        scaleTransform.BeginAnimation(ScaleTransform.ScaleYProperty, scaleAnimation);
    }

    /// <summary>
    /// Pairs each item's border and its label, so restyling reaches the text without walking the
    /// visual tree.
    /// </summary>
    private sealed class LanguageItemHost
    {
        public LanguageItemHost(Border host, TextBlock label)
        {
            Host = host;
            Label = label;
        }

        public Border Host { get; }
        public TextBlock Label { get; }
    }
}
