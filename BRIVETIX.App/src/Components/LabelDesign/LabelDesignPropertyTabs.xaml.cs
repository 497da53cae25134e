/*
 * Builds a one-row strip of clickable icon-and-caption tabs inside the UniformGrid named TabHost.
 * Any change to the items, the selected index or the compact flag rebuilds every tab from scratch
 * through RenderTabs, so no tab element survives between renders. A click writes the new index to
 * SelectedIndex, which binds two-way by default, and then raises the bubbling SelectionChanged
 * event. With no items supplied, two built-in tabs are shown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using SharpVectors.Converters;

namespace BRIVETIX.App.Components.LabelDesign
{
    public partial class LabelDesignPropertyTabs : UserControl
    {
        /// <summary>
        /// Only assigning a new list triggers a rebuild; adding or removing items in the same list
        /// instance leaves the shown tabs as they were.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IList<LabelDesignPropertyTabItem>),
                typeof(LabelDesignPropertyTabs), new PropertyMetadata(null, OnStateChanged));

        /// <summary>
        /// Two-way by default so a click inside the control flows back to a bound source without
        /// setting Mode on the binding.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(LabelDesignPropertyTabs),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnStateChanged));

        public static readonly DependencyProperty CompactProperty =
            DependencyProperty.Register(nameof(Compact), typeof(bool), typeof(LabelDesignPropertyTabs),
                new PropertyMetadata(false, OnStateChanged));

        /// <summary>
        /// Raised only when a click changes the index, never when SelectedIndex is set from outside
        /// the control.
        /// </summary>
        public static readonly RoutedEvent SelectionChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(SelectionChanged), RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(LabelDesignPropertyTabs));

        public event RoutedEventHandler SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        public IList<LabelDesignPropertyTabItem>? ItemsSource
        {
            get => (IList<LabelDesignPropertyTabItem>?)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public bool Compact
        {
            get => (bool)GetValue(CompactProperty);
            set => SetValue(CompactProperty, value);
        }

        public LabelDesignPropertyTabs()
        {
            InitializeComponent();
            // Renders once here because the property callbacks fire only when a value changes, so
            // with every property left at its default the strip would otherwise stay empty.
            RenderTabs();
        }

        private static void OnStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is LabelDesignPropertyTabs tabs)
                tabs.RenderTabs();
        }

        /// <summary>
        /// Returns the supplied list only when it holds at least one item; null or empty falls back
        /// to the two built-in tabs, so the result is never empty.
        /// </summary>
        private IList<LabelDesignPropertyTabItem> ResolveTabs()
        {
            var src = ItemsSource;
            if (src is { Count: > 0 })
                return src;

            return new List<LabelDesignPropertyTabItem>
            {
                new()
                {
                    Label = "BİLGİ",
                    Icon = HazirSablonEditorIcons.TabBilgi
                },
                new()
                {
                    Label = "ÖZELLİKLER",
                    Icon = HazirSablonEditorIcons.TabOzellikler
                }
            };
        }

        private void RenderTabs()
        {
            TabHost.Children.Clear();
            var tabs = ResolveTabs();
            // Only the highlight is clamped and SelectedIndex keeps its value; SelectedIndex 5
            // with two tabs gives Clamp(5, 0, 1) = 1, so the last tab is drawn active, and -1
            // gives the first.
            var selected = Math.Clamp(SelectedIndex, 0, Math.Max(0, tabs.Count - 1));
            for (var i = 0; i < tabs.Count; i++)
            {
                TabHost.Children.Add(CreateTabButton(i, tabs[i].Label, tabs[i].Icon, i == selected));
            }
        }

        private Border CreateTabButton(int index, string label, Uri? icon, bool active)
        {
            // Each size below has a compact and a normal value picked by the same flag, covering
            // icon, text, padding, spacer and underline.
            var iconSize = Compact ? 11.0 : 12.0;
            var fontSize = Compact ? 7.5 : 8.0;
            var padTop = Compact ? 6.0 : 9.0;
            var padBottom = Compact ? 7.0 : 10.0;

            var svgImage = new SvgViewbox
            {
                Width = iconSize,
                Height = iconSize,
                Stretch = Stretch.Uniform
            };
            svgImage.Source = icon;
            svgImage.Opacity = active ? 1.0 : 0.85;

            var text = new TextBlock
            {
                Text = label,
                FontFamily = new FontFamily("Inter"),
                FontSize = fontSize,
                FontWeight = FontWeights.Bold,
                Foreground = active
                    ? LabelDesignPropertyTabTokens.ActiveTextBrush
                    : LabelDesignPropertyTabTokens.InactiveTextBrush,
                TextAlignment = TextAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            var panel = new StackPanel
            {
                Orientation = Orientation.Vertical,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Children =
                {
                    svgImage,
                    new Border { Height = Compact ? 2 : 3, Background = Brushes.Transparent },
                    text
                }
            };

            // The bottom-only underline sits on this border; inactive tabs keep the same thickness
            // with a transparent brush, so active and inactive tabs are the same height.
            var bg = new Border
            {
                Background = active
                    ? LabelDesignPropertyTabTokens.ActiveBackgroundBrush
                    : LabelDesignPropertyTabTokens.InactiveBackgroundBrush,
                BorderBrush = active
                    ? LabelDesignPropertyTabTokens.ActiveUnderlineBrush
                    : Brushes.Transparent,
                BorderThickness = new Thickness(0, 0, 0, Compact ? 1.25 : 1.5),
                Padding = new Thickness(4, padTop, 4, padBottom),
                Cursor = Cursors.Hand,
                Child = panel,
                Tag = index
            };

            bg.MouseLeftButtonDown += (_, e) =>
            {
                // Marks the press handled so ancestors don't also react to it.
                e.Handled = true;
                if (SelectedIndex != index)
                {
                    // Setting the property runs OnStateChanged, which rebuilds every tab, this one
                    // included, before SelectionChanged is raised, so handlers already see the new
                    // highlight.
                    SelectedIndex = index;
                    RaiseEvent(new RoutedEventArgs(SelectionChangedEvent, this));
                }
            };

            return bg;
        }
    }
}
