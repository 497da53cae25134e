/*
 * A rounded track of equal-width text segments, one per entry of Items, with the selected segment
 * lifted onto a white pill. A click selects a segment; every change of SelectedIndex, from a click,
 * code or a binding, repaints the segments and raises the bubbling SelectionChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Inputs;

[ContentProperty(nameof(Items))]
public class SegmentedControl : Border
{
    public static readonly DependencyProperty SelectedIndexProperty =
        DependencyProperty.Register(
            nameof(SelectedIndex),
            typeof(int),
            typeof(SegmentedControl),
            new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedIndexChanged));

    public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
        nameof(SelectionChanged),
        RoutingStrategy.Bubble,
        typeof(RoutedEventHandler),
        typeof(SegmentedControl));

    private readonly UniformGrid _row = new() { Rows = 1 };

    public SegmentedControl()
    {
        Width = DataMethodSectionTokens.SegmentBarWidth;
        Height = DataMethodSectionTokens.SegmentBarHeight;
        HorizontalAlignment = HorizontalAlignment.Left;
        CornerRadius = DataMethodSectionTokens.SegmentCornerRadiusValue;
        Background = DataMethodSectionTokens.SegmentTrackBrush;
        Padding = new Thickness(4);
        Child = _row;
    }

    /// <summary>Segment texts, in order; filled from XAML content.</summary>
    public Collection<string> Items { get; } = new();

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

    protected override void OnInitialized(EventArgs e)
    {
        base.OnInitialized(e);
        _row.Children.Clear();
        for (var i = 0; i < Items.Count; i++)
        {
            var index = i;
            var segment = new Border
            {
                CornerRadius = new CornerRadius(DataMethodSectionTokens.SegmentItemCornerRadius),
                Background = Brushes.Transparent,
                Cursor = Cursors.Hand,
                Child = new TextBlock
                {
                    Text = Items[i],
                    FontWeight = FontWeights.SemiBold,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center
                }
            };
            segment.MouseLeftButtonUp += (_, _) => SelectedIndex = index;
            _row.Children.Add(segment);
        }

        UpdateSegments();
    }

    private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (SegmentedControl)d;
        control.UpdateSegments();
        control.RaiseEvent(new RoutedEventArgs(SelectionChangedEvent, control));
    }

    private void UpdateSegments()
    {
        for (var i = 0; i < _row.Children.Count; i++)
        {
            var segment = (Border)_row.Children[i];
            var active = i == SelectedIndex;
            segment.Background = active ? Brushes.White : Brushes.Transparent;
            ((TextBlock)segment.Child).Foreground = active
                ? DataMethodSectionTokens.SegmentActiveBrush
                : DataMethodSectionTokens.SegmentInactiveBrush;
        }
    }
}
