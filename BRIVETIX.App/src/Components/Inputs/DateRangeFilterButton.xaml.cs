/*
 * Drives a dropdown date filter: quick rows commit a fixed span ending today at once, while the
 * two mode rows open an inline calendar that only Apply commits. Each commit sets the caption,
 * refreshes the row highlights, closes the popup and raises SelectionChanged. In range mode the
 * calendar handler builds one span from two clicks through _rangeAnchor and _rangeComplete, and
 * _suppressSelection keeps the code's own calendar edits out of that logic.
 */
using BRIVETIX.App.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace BRIVETIX.App.Components.Inputs;

public partial class DateRangeFilterButton : System.Windows.Controls.UserControl
{
    /// <summary>
    /// Filled after InitializeComponent, since the named rows exist only then; walked by
    /// UpdateActiveVisual.
    /// </summary>
    private Border[] _quickRows = Array.Empty<Border>();
    /// <summary>
    /// Tag of the highlighted row; starts at last30 to match the caption set in markup.
    /// </summary>
    private string _activeKey = "last30";
    /// <summary>
    /// Calendar mode being edited; _activeKey changes only when a choice is committed.
    /// </summary>
    private string _pendingMode = "single";
    /// <summary>
    /// Last calendar commit, restored on reopening; quick options never change it.
    /// </summary>
    private string? _appliedMode;
    private DateTime? _appliedStart;
    private DateTime? _appliedEnd;
    /// <summary>
    /// Holds the first click of a range being built, or the end of a restored range.
    /// </summary>
    private DateTime? _rangeAnchor;
    /// <summary>
    /// When true, the next click starts a new anchor instead of closing a span.
    /// </summary>
    private bool _rangeComplete;
    /// <summary>
    /// Set while this code edits the calendar so that SelectedDatesChanged ignores those edits.
    /// </summary>
    private bool _suppressSelection;

    public event EventHandler<DateRangeSelection>? SelectionChanged;

    public DateRangeFilterButton()
    {
        this.InitializeComponent();
        _quickRows = new[] { this.OptionToday, this.OptionYesterday, this.OptionLast7, this.OptionLast30, this.OptionThisMonth };
        // The true argument makes these handlers run even when the button has already marked
        // MouseLeftButtonUp handled.
        this.ApplyButton.AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(this.CalendarApply_Click), true);
        this.CancelButton.AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(this.CalendarCancel_Click), true);
        this.UpdateActiveVisual();
    }

    /// <summary>
    /// On opening with a calendar choice active, its panel reopens with that choice restored;
    /// otherwise the calendar panel is hidden.
    /// </summary>
    private void FilterButton_Click(object sender, RoutedEventArgs e)
    {
        this.ValidationText.Visibility = Visibility.Collapsed;
        var opening = !this.FilterPopup.IsOpen;
        if (opening && (this._activeKey == "single" || this._activeKey == "range"))
            this.OpenCalendarMode(this._activeKey);
        else
            this.CalendarPanel.Visibility = Visibility.Collapsed;
        this.FilterPopup.IsOpen = opening;
    }

    private void QuickOption_Click(object sender, MouseButtonEventArgs e)
    {
        if (sender is not Border row || row.Tag is not string key)
            return;

        this._activeKey = key;
        var today = DateTime.Today;
        // Spans include today: with today the 15th, last7 runs from the 9th, and last30 starts 29
        // days back; unknown tags get the last30 span.
        var (start, end, display) = key switch
        {
            "today" => (today, today, "Bugün"),
            "yesterday" => (today.AddDays(-1), today.AddDays(-1), "Dün"),
            "last7" => (today.AddDays(-6), today, "Son 7 Gün"),
            "last30" => (today.AddDays(-29), today, "Son 30 Gün"),
            "thismonth" => (new DateTime(today.Year, today.Month, 1), today, "Bu Ay"),
            _ => (today.AddDays(-29), today, "Son 30 Gün")
        };

        this.SelectionText.Text = display;
        this.UpdateActiveVisual();
        this.FilterPopup.IsOpen = false;
        this.SelectionChanged?.Invoke(this, new DateRangeSelection(start, end, display));
    }

    /// <summary>
    /// Only shows the calendar; nothing is committed until Apply.
    /// </summary>
    private void ModeOption_Click(object sender, MouseButtonEventArgs e)
    {
        if (sender is not Border row || row.Tag is not string mode)
            return;

        this.OpenCalendarMode(mode);
    }

    private void OpenCalendarMode(string mode)
    {
        this._pendingMode = mode;
        this.ValidationText.Visibility = Visibility.Collapsed;

        if (mode == "single")
        {
            this.PickerCalendar.SelectionMode = CalendarSelectionMode.SingleDate;
            this.CalendarHint.Text = "Bir tarih seçin";
            this.ValidationText.Text = "Lütfen bir tarih seçin.";
        }
        else
        {
            this.PickerCalendar.SelectionMode = CalendarSelectionMode.SingleRange;
            this.CalendarHint.Text = "Başlangıç ve bitiş tarihini seçin";
            this.ValidationText.Text = "Lütfen tarih aralığı seçin.";
        }

        this.RestoreCalendarSelection(mode);
        this.CalendarPanel.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Refills the calendar only when the last commit used the same mode, so switching modes starts
    /// empty; a restored range counts as complete.
    /// </summary>
    private void RestoreCalendarSelection(string mode)
    {
        // Without the flag, Clear and the refills would be handled as user clicks.
        this._suppressSelection = true;
        this.PickerCalendar.SelectedDates.Clear();
        this.PickerCalendar.SelectedDate = null;

        if (this._appliedMode == mode && this._appliedStart.HasValue && this._appliedEnd.HasValue)
        {
            var start = this._appliedStart.Value;
            var end = this._appliedEnd.Value;

            if (mode == "single")
            {
                this.PickerCalendar.SelectedDate = start;
                this.PickerCalendar.DisplayDate = start;
                this._rangeAnchor = null;
                this._rangeComplete = false;
            }
            else
            {
                this.PickerCalendar.SelectedDates.AddRange(start, end);
                this.PickerCalendar.DisplayDate = start;
                this._rangeAnchor = end;
                this._rangeComplete = true;
            }
        }
        else
        {
            this._rangeAnchor = null;
            this._rangeComplete = false;
        }

        this._suppressSelection = false;
    }

    private void PickerCalendar_SelectedDatesChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (this._suppressSelection)
            return;

        // Hides the warning in both modes, which is why it comes before the mode check.
        if (this.PickerCalendar.SelectedDates.Count > 0)
            this.ValidationText.Visibility = Visibility.Collapsed;

        if (this._pendingMode != "range")
            return;

        if (this.PickerCalendar.SelectedDate is not { } chosen)
            return;

        // The first click, or one after a finished span, becomes the new anchor.
        if (!this._rangeAnchor.HasValue || this._rangeComplete)
        {
            this._rangeAnchor = chosen;
            this._rangeComplete = false;
            return;
        }

        // Anchor on the 10th then a click on the 4th gives the 4th to the 10th; the reverse order
        // gives the same span.
        var anchor = this._rangeAnchor.Value;
        var from = chosen < anchor ? chosen : anchor;
        var to = chosen < anchor ? anchor : chosen;

        // AddRange fires SelectedDatesChanged again; the flag makes that call a no-op.
        this._suppressSelection = true;
        this.PickerCalendar.SelectedDates.Clear();
        this.PickerCalendar.SelectedDates.AddRange(from, to);
        this._suppressSelection = false;
        this._rangeComplete = true;
    }

    /// <summary>
    /// Commits the pending mode; an empty selection shows the warning and keeps the popup open.
    /// </summary>
    private void CalendarApply_Click(object sender, RoutedEventArgs e)
    {
        if (this._pendingMode == "single")
        {
            if (this.PickerCalendar.SelectedDate is not { } day)
            {
                this.ValidationText.Visibility = Visibility.Visible;
                return;
            }

            this._activeKey = "single";
            this._appliedMode = "single";
            this._appliedStart = day;
            this._appliedEnd = day;

            // The caption is the two-digit day and month, then the four-digit year, separated by
            // dots.
            var display = day.ToString("dd.MM.yyyy");
            this.SelectionText.Text = display;
            this.UpdateActiveVisual();
            this.CalendarPanel.Visibility = Visibility.Collapsed;
            this.FilterPopup.IsOpen = false;
            this.SelectionChanged?.Invoke(this, new DateRangeSelection(day, day, display));
            return;
        }

        if (this.PickerCalendar.SelectedDates.Count < 1)
        {
            this.ValidationText.Visibility = Visibility.Visible;
            return;
        }

        // Min and Max also cover a lone anchor click, which commits a one-day range.
        var start = this.PickerCalendar.SelectedDates.Min();
        var end = this.PickerCalendar.SelectedDates.Max();

        this._activeKey = "range";
        this._appliedMode = "range";
        this._appliedStart = start;
        this._appliedEnd = end;

        var rangeDisplay = $"{start:dd.MM.yyyy} - {end:dd.MM.yyyy}";
        this.SelectionText.Text = rangeDisplay;
        this.UpdateActiveVisual();
        this.CalendarPanel.Visibility = Visibility.Collapsed;
        this.FilterPopup.IsOpen = false;
        this.SelectionChanged?.Invoke(this, new DateRangeSelection(start, end, rangeDisplay));
    }

    /// <summary>
    /// Leaves the popup open and the committed state unchanged.
    /// </summary>
    private void CalendarCancel_Click(object sender, RoutedEventArgs e)
    {
        this.CalendarPanel.Visibility = Visibility.Collapsed;
        this.ValidationText.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Highlights only the row whose tag equals _activeKey and resets the rest.
    /// </summary>
    private void UpdateActiveVisual()
    {
        foreach (var row in this._quickRows)
        {
            var active = row.Tag is string key && key == this._activeKey;
            row.Background = active ? DashboardPageTokens.OptionActiveBackgroundBrush : Brushes.Transparent;
            if (FindPrimaryText(row) is { } text)
                text.Foreground = active ? DashboardPageTokens.OptionActiveForegroundBrush : DashboardPageTokens.OptionForegroundBrush;
        }

        ApplyModeRowActive(this.OptionSingle, this._activeKey == "single");
        ApplyModeRowActive(this.OptionRange, this._activeKey == "range");
    }

    private static void ApplyModeRowActive(Border row, bool isActive)
    {
        row.Background = isActive ? DashboardPageTokens.OptionActiveBackgroundBrush : Brushes.Transparent;
        if (FindPrimaryText(row) is { } text)
            text.Foreground = isActive ? DashboardPageTokens.OptionActiveForegroundBrush : DashboardPageTokens.OptionForegroundBrush;
    }

    /// <summary>
    /// Returns null for any child other than a TextBlock or a Grid, and callers then change only
    /// the background.
    /// </summary>
    private static TextBlock? FindPrimaryText(Border row)
    {
        return row.Child switch
        {
            TextBlock text => text,
            Grid grid => grid.Children.OfType<TextBlock>().FirstOrDefault(),
            _ => null
        };
    }
}
