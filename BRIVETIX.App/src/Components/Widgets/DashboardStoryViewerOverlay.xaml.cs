/*
 * Shows a list of stories one at a time in a layer added on top of a window's root panel, and
 * blurs the window's other content until the viewer closes. Show attaches the control and blurs
 * its siblings, then Initialize builds one progress bar per story and starts a 50 ms timer. Each
 * tick adds to the current story's elapsed time, redraws the bars and the countdown, and moves to
 * the next story or closes after the last one. Clicks, arrow keys and buttons all go through
 * GoPrevious, GoNext and Close, and Close undoes the blur and detaches the control.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Widgets;

public partial class DashboardStoryViewerOverlay : UserControl
{
    /// <summary>
    /// Both the timer period and the fixed amount added on each unpaused tick, so one second of
    /// story takes 20 ticks; elapsed time counts ticks, not wall-clock time.
    /// </summary>
    private const double TimerIntervalMs = 50;

    private readonly DispatcherTimer _timer;
    private readonly List<Border> _progressTracks = [];
    private readonly List<Border> _progressFills = [];
    /// <summary>
    /// Each blurred sibling's previous Effect, which may be null, so RemoveHostBlur can put back
    /// exactly what was there.
    /// </summary>
    private readonly Dictionary<UIElement, Effect?> _savedHostEffects = [];
    private Panel? _hostRoot;
    private IReadOnlyList<DashboardStoryItem> _stories = Array.Empty<DashboardStoryItem>();
    private int _currentIndex;
    private double _elapsedMs;
    private bool _isPaused;

    public DashboardStoryViewerOverlay()
    {
        InitializeComponent();
        _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(TimerIntervalMs) };
        _timer.Tick += Timer_Tick;

        // Taking focus once loaded lets Root_KeyDown receive Escape, the arrows, Enter and Space
        // without a click first; the size hooks redraw the bars and the outline once layout gives
        // real widths.
        Loaded += (_, _) =>
        {
            Focus();
            ProgressHost.SizeChanged += (_, _) => UpdateProgressVisual();
            StoryCardHost.SizeChanged += (_, _) => UpdateStoryCardChrome();
        };
    }

    /// <summary>Auto-advance pauses while the pointer is down on the story card.</summary>
    private void StoryCard_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        _isPaused = true;
    }

    private void StoryCard_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        _isPaused = false;
    }

    private void StoryCard_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        UpdateStoryCardChrome();
    }

    private void UpdateStoryCardChrome()
    {
        var w = StoryCard.ActualWidth;
        var h = StoryCard.ActualHeight;
        if (w <= 0 || h <= 0)
        {
            return;
        }

        const double r = 32;
        StoryCard.Clip = new RectangleGeometry
        {
            RadiusX = r,
            RadiusY = r,
            Rect = new Rect(0, 0, w, h)
        };

        // The outline is one pixel smaller, offset by half a pixel and given a radius half a pixel
        // smaller, so its 1 px stroke follows the clipped edge; a 360x640 card gets a 359x639
        // outline with radius 31.5.
        StoryCardStroke.Width = Math.Max(0, w - 1);
        StoryCardStroke.Height = Math.Max(0, h - 1);
        StoryCardStroke.Margin = new Thickness(0.5);
        StoryCardStroke.RadiusX = r - 0.5;
        StoryCardStroke.RadiusY = r - 0.5;
    }

    public event EventHandler? Closed;

    /// <summary>
    /// Returns null and adds nothing when the window's content is not a Panel, when there are no
    /// stories, or when a viewer is already in that panel, so viewers never stack. The overlay is
    /// added before ApplyHostBlur, which skips it by reference, and Initialize runs last to start
    /// the timer.
    /// </summary>
    public static DashboardStoryViewerOverlay? Show(Window host, IReadOnlyList<DashboardStoryItem> stories, int startIndex)
    {
        if (host.Content is not Panel root || stories.Count == 0)
        {
            return null;
        }

        foreach (var existing in root.Children)
        {
            if (existing is DashboardStoryViewerOverlay)
            {
                return null;
            }
        }

        var overlay = new DashboardStoryViewerOverlay();
        Panel.SetZIndex(overlay, 10000);

        if (root is Grid grid)
        {
            // A Grid with no definitions still has one implicit row and column, hence the minimum
            // of 1; spanning them all makes the overlay cover the whole window.
            var colSpan = Math.Max(1, grid.ColumnDefinitions.Count);
            Grid.SetColumnSpan(overlay, colSpan);
            var rowSpan = Math.Max(1, grid.RowDefinitions.Count);
            Grid.SetRowSpan(overlay, rowSpan);
        }

        root.Children.Add(overlay);
        overlay.ApplyHostBlur(root);
        overlay.Initialize(stories, startIndex);
        return overlay;
    }

    private void ApplyHostBlur(Panel root)
    {
        _hostRoot = root;
        _savedHostEffects.Clear();
        foreach (UIElement child in root.Children)
        {
            if (ReferenceEquals(child, this))
            {
                continue;
            }

            _savedHostEffects[child] = child.Effect;
            child.Effect = new BlurEffect
            {
                Radius = 12,
                RenderingBias = RenderingBias.Quality
            };
        }
    }

    private void RemoveHostBlur()
    {
        foreach (var kvp in _savedHostEffects)
        {
            kvp.Key.Effect = kvp.Value;
        }

        _savedHostEffects.Clear();
        _hostRoot = null;
    }

    public void Initialize(IReadOnlyList<DashboardStoryItem> stories, int startIndex)
    {
        _stories = stories;
        // An out-of-range start opens the nearest end, e.g. 7 with three stories opens index 2;
        // Show has already ensured there is at least one story.
        _currentIndex = Math.Clamp(startIndex, 0, stories.Count - 1);
        BuildProgressBars(stories.Count);
        ShowCurrentStory(resetTimer: true);
        _timer.Start();
    }

    private void BuildProgressBars(int count)
    {
        _progressTracks.Clear();
        _progressFills.Clear();
        ProgressHost.Children.Clear();

        // Bars alternate with 6 px gap columns, so three stories give star, 6, star, 6, star, and
        // the tracks sit in columns 0, 2 and 4.
        var grid = new Grid();
        ProgressHost.Children.Add(grid);

        for (var i = 0; i < count; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            if (i < count - 1)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6) });
            }
        }

        for (var i = 0; i < count; i++)
        {
            var column = i * 2;
            var track = new Border
            {
                Height = 4,
                CornerRadius = new CornerRadius(2),
                Background = DashboardPageTokens.StoryProgressPendingBrush,
                ClipToBounds = true
            };

            // Only the Width of this left-aligned fill changes inside its clipping track, and
            // UpdateProgressVisual sets it in pixels.
            var fill = new Border
            {
                Background = Brushes.White,
                CornerRadius = new CornerRadius(2),
                HorizontalAlignment = HorizontalAlignment.Left,
                Width = 0
            };

            track.Child = fill;
            Grid.SetColumn(track, column);
            grid.Children.Add(track);
            _progressTracks.Add(track);
            _progressFills.Add(fill);
        }
    }

    private void ShowCurrentStory(bool resetTimer)
    {
        if (_stories.Count == 0)
        {
            return;
        }

        var story = _stories[_currentIndex];
        StoryImage.Source = story.ViewerImage ?? story.Image;
        StoryTitleText.Text = story.Label;
        CtaButton.Visibility = string.IsNullOrWhiteSpace(story.LinkUrl) ? Visibility.Collapsed : Visibility.Visible;
        // Hidden rather than Collapsed keeps the arrows' space in the layout, so the card does not
        // shift sideways at the first or last story.
        PrevNavButton.Visibility = _currentIndex > 0 ? Visibility.Visible : Visibility.Hidden;
        NextNavButton.Visibility = _currentIndex < _stories.Count - 1 ? Visibility.Visible : Visibility.Hidden;

        if (resetTimer)
        {
            _elapsedMs = 0;
            UpdateProgressVisual();
            UpdateRemainingLabel();
        }
    }

    private double GetCurrentDurationMs()
    {
        // Durations under one second, including zero, are raised to 1000 ms, which also keeps the
        // progress ratio from dividing by zero; 5 seconds gives 5000 ms, or 100 ticks.
        return Math.Max(1000, _stories[_currentIndex].DurationSeconds * 1000d);
    }

    private void Timer_Tick(object? sender, EventArgs e)
    {
        if (_isPaused && Mouse.LeftButton == MouseButtonState.Released)
        {
            _isPaused = false;
        }

        if (_isPaused || _stories.Count == 0)
        {
            return;
        }

        _elapsedMs += TimerIntervalMs;
        var duration = GetCurrentDurationMs();
        UpdateProgressVisual();
        UpdateRemainingLabel();

        if (_elapsedMs < duration)
        {
            return;
        }

        // After the last story the viewer closes instead of looping.
        if (_currentIndex < _stories.Count - 1)
        {
            GoTo(_currentIndex + 1);
        }
        else
        {
            Close();
        }
    }

    private void UpdateProgressVisual()
    {
        for (var i = 0; i < _progressFills.Count; i++)
        {
            var trackWidth = _progressTracks[i].ActualWidth;
            // Tracks that have not been measured yet have zero width and are skipped; the
            // ProgressHost size hook redraws them after layout.
            if (trackWidth <= 0)
            {
                continue;
            }

            // Earlier stories show full, later ones empty, and the current one in proportion: 2500
            // of 5000 ms on a 200 px track gives a 100 px fill.
            if (i < _currentIndex)
            {
                _progressFills[i].Width = trackWidth;
            }
            else if (i > _currentIndex)
            {
                _progressFills[i].Width = 0;
            }
            else
            {
                var ratio = Math.Clamp(_elapsedMs / GetCurrentDurationMs(), 0, 1);
                _progressFills[i].Width = trackWidth * ratio;
            }
        }
    }

    private void UpdateRemainingLabel()
    {
        var remainingMs = Math.Max(0, GetCurrentDurationMs() - _elapsedMs);
        // Rounds up, so 0s shows only when time is up: 3800 ms left shows 4s.
        RemainingTimeText.Text = $"{Math.Ceiling(remainingMs / 1000d):0}s";
    }

    private void GoTo(int index)
    {
        if (index < 0 || index >= _stories.Count)
        {
            return;
        }

        _currentIndex = index;
        ShowCurrentStory(resetTimer: true);
    }

    private void GoNext()
    {
        if (_currentIndex < _stories.Count - 1)
        {
            GoTo(_currentIndex + 1);
        }
        else
        {
            Close();
        }
    }

    private void GoPrevious()
    {
        if (_currentIndex > 0)
        {
            GoTo(_currentIndex - 1);
        }
    }

    private void OpenCurrentLink()
    {
        var url = _stories[_currentIndex].LinkUrl;
        if (string.IsNullOrWhiteSpace(url))
        {
            return;
        }

        try
        {
            // UseShellExecute hands the link to the operating system, which opens it with its
            // default handler.
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
        catch
        {
            // ignore invalid URLs
        }
    }

    /// <summary>
    /// The timer stops first so no tick runs on a detached control. The blur is restored before
    /// Closed is raised, so listeners see the window unblurred.
    /// </summary>
    private void Close()
    {
        _timer.Stop();
        RemoveHostBlur();
        Closed?.Invoke(this, EventArgs.Empty);
        if (Parent is Panel panel)
        {
            panel.Children.Remove(this);
        }
    }

    private void Backdrop_Click(object sender, MouseButtonEventArgs e)
    {
        Close();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void CtaButton_Click(object sender, RoutedEventArgs e)
    {
        OpenCurrentLink();
        e.Handled = true;
    }

    private void PrevZone_Click(object sender, MouseButtonEventArgs e)
    {
        GoPrevious();
        e.Handled = true;
    }

    private void NextZone_Click(object sender, MouseButtonEventArgs e)
    {
        GoNext();
        e.Handled = true;
    }

    private void CenterZone_Click(object sender, MouseButtonEventArgs e)
    {
        OpenCurrentLink();
        e.Handled = true;
    }

    private void PrevNavButton_Click(object sender, RoutedEventArgs e)
    {
        GoPrevious();
    }

    private void NextNavButton_Click(object sender, RoutedEventArgs e)
    {
        GoNext();
    }

    private void Root_KeyDown(object sender, KeyEventArgs e)
    {
        // Enter and Space open the current story's link, the same as a click in the centre zone;
        // other keys pass through unhandled.
        switch (e.Key)
        {
            case Key.Escape:
                Close();
                e.Handled = true;
                break;
            case Key.Left:
                GoPrevious();
                e.Handled = true;
                break;
            case Key.Right:
                GoNext();
                e.Handled = true;
                break;
            case Key.Enter:
            case Key.Space:
                OpenCurrentLink();
                e.Handled = true;
                break;
        }
    }
}
