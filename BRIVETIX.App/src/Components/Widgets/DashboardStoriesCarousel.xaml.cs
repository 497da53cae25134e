/*
 * Backs a horizontally scrolling strip of story thumbnails bound to an observable collection that
 * SetStories or AddStory fill. The arrow buttons move the scroll offset by a fixed step, clamped
 * to the scrollable range. Every load, resize, scroll or collection change re-evaluates which
 * arrows and edge fades are visible. Clicking a thumbnail finds its index and opens a viewer
 * overlay over the owning window with a snapshot of all items.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BRIVETIX.App.Components.Widgets;

/// <summary>Ana sayfa hikâyeler — ok + kenar fade.</summary>
public partial class DashboardStoriesCarousel : UserControl
{
    private const double ScrollStep = 252;

    public ObservableCollection<DashboardStoryItem> Items { get; } = new();

    public DashboardStoriesCarousel()
    {
        InitializeComponent();
        StoriesItems.ItemsSource = Items;
        Loaded += (_, _) => UpdateArrows();
        SizeChanged += (_, _) => UpdateArrows();
        // Deferred through the dispatcher because new items are not yet laid out when the event
        // fires, so ScrollableWidth would still be stale.
        Items.CollectionChanged += (_, _) => Dispatcher.BeginInvoke(UpdateArrows);
    }

    public void SetStories(System.Collections.Generic.IEnumerable<DashboardStoryItem> stories)
    {
        // Clear and then one Add per story raise a change event each, and each event queues
        // another arrow update.
        Items.Clear();
        foreach (var story in stories)
            Items.Add(story);
    }

    public void AddStory(DashboardStoryItem story) => Items.Add(story);

    public void OpenStoryViewer(int startIndex)
    {
        if (Items.Count == 0)
            return;

        // A carousel that is not yet attached to a window has no owner, and then no viewer opens.
        var owner = Window.GetWindow(this);
        if (owner is null)
            return;

        // ToList hands the viewer a copy, so later edits to Items do not reach an open viewer;
        // startIndex is not range-checked here.
        DashboardStoryViewerOverlay.Show(owner, Items.ToList(), startIndex);
    }

    internal void OnStoryItemClicked(DashboardStoryItem item)
    {
        // IndexOf compares by reference here, so an item removed in the meantime gives -1 and
        // nothing opens.
        var index = Items.IndexOf(item);
        if (index >= 0)
            OpenStoryViewer(index);
    }

    private void PrevButton_Click(object sender, RoutedEventArgs e) =>
        StoriesScroll.ScrollToHorizontalOffset(
            Math.Max(0, StoriesScroll.HorizontalOffset - ScrollStep));

    /// <summary>
    /// Example: offset 400 with a scrollable width of 500 gives min(500, 652) = 500, the very end.
    /// </summary>
    private void NextButton_Click(object sender, RoutedEventArgs e) =>
        StoriesScroll.ScrollToHorizontalOffset(
            Math.Min(StoriesScroll.ScrollableWidth, StoriesScroll.HorizontalOffset + ScrollStep));

    private void StoriesScroll_ScrollChanged(object sender, ScrollChangedEventArgs e) =>
        UpdateArrows();

    private void StoryItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (sender is FrameworkElement element && element.DataContext is DashboardStoryItem item)
        {
            OnStoryItemClicked(item);
            e.Handled = true;
        }
    }

    private void UpdateArrows()
    {
        // A 0.5 px tolerance absorbs layout rounding; with nothing to scroll, all arrows and fades
        // are hidden.
        if (StoriesScroll.ScrollableWidth <= 0.5)
        {
            PrevButton.Visibility = Visibility.Collapsed;
            NextButton.Visibility = Visibility.Collapsed;
            FadeLeft.Visibility = Visibility.Collapsed;
            FadeRight.Visibility = Visibility.Collapsed;
            return;
        }

        var atStart = StoriesScroll.HorizontalOffset <= 0.5;
        var atEnd = StoriesScroll.HorizontalOffset >= StoriesScroll.ScrollableWidth - 0.5;

        PrevButton.Visibility = atStart ? Visibility.Collapsed : Visibility.Visible;
        NextButton.Visibility = atEnd ? Visibility.Collapsed : Visibility.Visible;
        FadeLeft.Visibility = atStart ? Visibility.Collapsed : Visibility.Visible;
        FadeRight.Visibility = atEnd ? Visibility.Collapsed : Visibility.Visible;
    }

    public static ImageSource? LoadImage(string relativePackPath)
    {
        try
        {
            // Strips one or more leading slashes, so 'Assets/a.png' and '/Assets/a.png' give the
            // same pack URI; any exception while building the image yields null.
            return new BitmapImage(
                new Uri($"pack://application:,,,/{relativePackPath.TrimStart('/')}"));
        }
        catch
        {
            return null;
        }
    }
}

/// <summary>
/// Plain data item bound by the thumbnail template (Image and Label) and passed to the viewer. It
/// raises no change notifications, so edits made after display are not redrawn.
/// </summary>
public class DashboardStoryItem
{
    /// <summary>Önizleme görseli.</summary>
    public ImageSource? Image { get; set; }

    /// <summary>Viewer tam görsel.</summary>
    public ImageSource? ViewerImage { get; set; }

    public string? LinkUrl { get; set; }

    public string Label { get; set; } = string.Empty;

    public double DurationSeconds { get; set; } = 7.5;

    public bool IsHighlighted { get; set; }
}
