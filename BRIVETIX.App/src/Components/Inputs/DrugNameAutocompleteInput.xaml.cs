/*
 * Suggests drug names for the text typed into the box, either by a case-insensitive substring
 * search over a local list or through an injected asynchronous search delegate, and shows them in
 * a popup with a match-count badge. Typing flows from InputBox_TextChanged into the Text property
 * and then UpdateSuggestions, which either filters at once or starts a delayed, cancellable search
 * whose result is applied on the dispatcher. Keyboard and mouse handlers pick an entry, and
 * ConfirmSelection raises DrugSelected and then empties the field. Two flags stop feedback loops:
 * _isUpdatingText marks text writes made by the control itself, and _suppressPopup keeps
 * suggestions from reopening while a pick is handled. The placeholder is not an overlay: it is
 * written into the box itself, with its own brush, whenever the box is unfocused and Text is
 * blank.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Components.Inputs;

public partial class DrugNameAutocompleteInput : UserControl
{
    /// <summary>
    /// Two-way by default, so a bound source gets every keystroke; OnTextChanged mirrors outside
    /// changes back into the box.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(DrugNameAutocompleteInput),
        new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextChanged));

    public static readonly DependencyProperty PlaceholderProperty = DependencyProperty.Register(
        nameof(Placeholder),
        typeof(string),
        typeof(DrugNameAutocompleteInput),
        new PropertyMetadata("İlaç adına göre ekle", OnPlaceholderChanged));

    public static readonly DependencyProperty FieldHeightProperty = DependencyProperty.Register(
        nameof(FieldHeight),
        typeof(double),
        typeof(DrugNameAutocompleteInput),
        new PropertyMetadata(35d));

    /// <summary>
    /// Base padding for the box; its right side is widened while the badge is visible.
    /// </summary>
    public static readonly DependencyProperty ContentPaddingProperty = DependencyProperty.Register(
        nameof(ContentPadding),
        typeof(Thickness),
        typeof(DrugNameAutocompleteInput),
        new PropertyMetadata(IlacEkleModalTokens.IconContentPadding, OnContentPaddingChanged));

    /// <summary>
    /// Replaces the local list when set; setting null falls back to DrugNameCatalog.All.
    /// </summary>
    public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
        nameof(ItemsSource),
        typeof(IEnumerable),
        typeof(DrugNameAutocompleteInput),
        new PropertyMetadata(null, OnItemsSourceChanged));

    /// <summary>
    /// Trimmed queries shorter than this cancel any pending search and clear the suggestions; with
    /// the default of 1, only blank text is skipped.
    /// </summary>
    public static readonly DependencyProperty MinFilterLengthProperty = DependencyProperty.Register(
        nameof(MinFilterLength),
        typeof(int),
        typeof(DrugNameAutocompleteInput),
        new PropertyMetadata(1));

    public event EventHandler<string>? DrugSelected;

    /// <summary>
    /// When set, it replaces local filtering. It gets the trimmed query and a token that is
    /// cancelled as soon as a newer query starts. Items fills the list, while TotalCount drives the
    /// badge, so the badge can show more matches than there are rows.
    /// </summary>
    public Func<string, CancellationToken, Task<ClientIlacSearchMatches>>? AsyncSearchProvider { get; set; }

    private IReadOnlyList<string> _catalog = DrugNameCatalog.All;
    /// <summary>
    /// Maps each displayed entry to the barkod extracted from it. It is rebuilt from each applied
    /// async result and never filled by local filtering.
    /// </summary>
    private readonly Dictionary<string, string> _barkodByDisplay = new(StringComparer.CurrentCultureIgnoreCase);
    /// <summary>
    /// True while the control writes InputBox.Text or Text itself, so TextChanged and OnTextChanged
    /// ignore those writes.
    /// </summary>
    private bool _isUpdatingText;
    /// <summary>
    /// True during ConfirmSelection, so UpdateSuggestions returns at once and the popup cannot
    /// reopen mid-pick.
    /// </summary>
    private bool _suppressPopup;
    private CancellationTokenSource? _searchCts;
    private Thickness _baseContentPadding = IlacEkleModalTokens.IconContentPadding;
    /// <summary>
    /// Minimum right padding while the badge shows, keeping typed text clear of the right-aligned
    /// badge that sits over the box.
    /// </summary>
    private const double MatchCountBadgeRightPadding = 44;

    public DrugNameAutocompleteInput()
    {
        InitializeComponent();
        // Changed callbacks never run for default values, so the base padding, placeholder and
        // hidden badge are applied here.
        _baseContentPadding = ContentPadding;
        SyncInputPaddingForBadge();
        ApplyPlaceholderVisual();
        SetMatchCountBadge(0);
    }

    public void FocusInput()
    {
        InputBox.Focus();
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public double FieldHeight
    {
        get => (double)GetValue(FieldHeightProperty);
        set => SetValue(FieldHeightProperty, value);
    }

    public Thickness ContentPadding
    {
        get => (Thickness)GetValue(ContentPaddingProperty);
        set => SetValue(ContentPaddingProperty, value);
    }

    public IEnumerable? ItemsSource
    {
        get => (IEnumerable?)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public int MinFilterLength
    {
        get => (int)GetValue(MinFilterLengthProperty);
        set => SetValue(MinFilterLengthProperty, value);
    }

    public string? TryResolveBarkod(string? display)
    {
        // A null display is looked up as an empty key. Entries from the last async result resolve
        // through the map; anything else goes to ExtractBarkod on the string itself.
        return _barkodByDisplay.TryGetValue(display ?? string.Empty, out var barkod)
            ? barkod
            : ClientIlacSearchHelper.ExtractBarkod(display);
    }

    private void CloseSuggestions()
    {
        _searchCts?.Cancel();
        CloseSuggestionsPopup();

        // The placeholder returns only when the field is blank and unfocused; a focused empty box
        // stays empty.
        if (string.IsNullOrWhiteSpace(Text) && !InputBox.IsFocused)
        {
            ApplyPlaceholderVisual();
        }
    }

    /// <summary>
    /// Popup content lives in its own visual tree, so a focus move into the list is not found by
    /// the descendant walk. The pointer check over the open popup covers clicks into it.
    /// </summary>
    private bool ShouldKeepSuggestionsOpen(DependencyObject? source)
    {
        if (source is not null && IsDescendantOf(this, source))
        {
            return true;
        }

        return IsPointerOverSuggestionsPopup();
    }

    private bool IsPointerOverSuggestionsPopup()
    {
        if (!SuggestionsPopup.IsOpen || SuggestionsPopup.Child is not UIElement popupChild)
        {
            return false;
        }

        var point = Mouse.GetPosition(popupChild);
        return popupChild.InputHitTest(point) is not null;
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Writes the control made itself are skipped; only outside changes are copied into the
        // box.
        if (d is not DrugNameAutocompleteInput input || input._isUpdatingText)
        {
            return;
        }

        input.SyncInputText();
    }

    private static void OnPlaceholderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DrugNameAutocompleteInput input)
        {
            return;
        }

        input.ApplyPlaceholderVisual();
    }

    private static void OnContentPaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DrugNameAutocompleteInput input || e.NewValue is not Thickness padding)
        {
            return;
        }

        // The new value becomes the base, then the badge rule is applied again on top of it.
        input._baseContentPadding = padding;
        input.SyncInputPaddingForBadge();
    }

    private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DrugNameAutocompleteInput input)
        {
            return;
        }

        // Takes a one-time snapshot via ToString, dropping null and blank entries. Later changes
        // to the same collection are not seen unless the property is set again.
        input._catalog = e.NewValue is IEnumerable items
            ? items.Cast<object>()
                .Select(item => item?.ToString() ?? string.Empty)
                .Where(item => !string.IsNullOrWhiteSpace(item))
                .ToList()
            : DrugNameCatalog.All;
    }

    private void SyncInputText()
    {
        // While the user is typing, an outside Text change must not overwrite the box.
        if (InputBox.IsFocused)
        {
            return;
        }

        _isUpdatingText = true;
        InputBox.Text = string.IsNullOrWhiteSpace(Text) ? Placeholder : Text;
        InputBox.Foreground = string.IsNullOrWhiteSpace(Text)
            ? new SolidColorBrush((Color)ColorConverter.ConvertFromString("#99414755"))
            : new SolidColorBrush((Color)ColorConverter.ConvertFromString("#191C1E"));
        _isUpdatingText = false;
    }

    private void ApplyPlaceholderVisual()
    {
        // The placeholder is written only when the box is unfocused and Text is blank; otherwise
        // the visible text is real input.
        if (InputBox.IsFocused || !string.IsNullOrWhiteSpace(Text))
        {
            return;
        }

        _isUpdatingText = true;
        InputBox.Text = Placeholder;
        InputBox.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#99414755"));
        _isUpdatingText = false;
    }

    private void InputBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_isUpdatingText)
        {
            return;
        }

        // Only text typed while focused counts as input; placeholder writes happen while
        // unfocused.
        if (!InputBox.IsFocused)
        {
            return;
        }

        // Setting Text re-enters OnTextChanged, but SyncInputText returns early because the box is
        // focused.
        Text = InputBox.Text;
        UpdateSuggestions();
    }

    private void InputBox_GotFocus(object sender, RoutedEventArgs e)
    {
        InputBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0073FD"));

        // The placeholder is found by comparing content, so the box is emptied when it holds
        // exactly the placeholder string.
        if (InputBox.Text == Placeholder)
        {
            _isUpdatingText = true;
            InputBox.Text = string.Empty;
            Text = string.Empty;
            _isUpdatingText = false;
        }

        InputBox.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#191C1E"));
        // Refocusing a field that already holds text reopens its suggestions.
        UpdateSuggestions();
    }

    private void InputBox_LostFocus(object sender, RoutedEventArgs e)
    {
        // Deferred at Input priority so Keyboard.FocusedElement already names the element that
        // took focus, and a pending click into the popup is processed, before deciding whether to
        // close.
        Dispatcher.BeginInvoke(
            System.Windows.Threading.DispatcherPriority.Input,
            () =>
            {
                var focusedElement = Keyboard.FocusedElement as DependencyObject;
                if (ShouldKeepSuggestionsOpen(focusedElement))
                {
                    return;
                }

                CloseSuggestions();
            });
    }

    private void InputBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Escape closes suggestions even when no popup is open, and it never reaches the TextBox.
        if (e.Key == Key.Escape)
        {
            CloseSuggestions();
            e.Handled = true;
            return;
        }

        // With no visible suggestions, arrows and Enter fall through to the TextBox unchanged.
        if (!SuggestionsPopup.IsOpen || SuggestionsList.Items.Count == 0)
        {
            return;
        }

        if (e.Key == Key.Down)
        {
            MoveSuggestionSelection(1);
            e.Handled = true;
            return;
        }

        if (e.Key == Key.Up)
        {
            MoveSuggestionSelection(-1);
            e.Handled = true;
            return;
        }

        // Enter is left unhandled when nothing could be confirmed.
        if (e.Key == Key.Enter && TryConfirmHighlightedSuggestion())
        {
            e.Handled = true;
        }
    }

    private void SuggestionsList_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Escape)
        {
            CloseSuggestions();
            InputBox.Focus();
            e.Handled = true;
            return;
        }

        if (e.Key == Key.Enter)
        {
            if (TryConfirmHighlightedSuggestion())
            {
                e.Handled = true;
            }

            return;
        }

        // Arrow keys are not handled here, so the list moves its own selection first, and focus is
        // returned to the box afterwards so typing continues.
        if (e.Key is Key.Up or Key.Down)
        {
            Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Input,
                () => InputBox.Focus());
        }
    }

    private void MoveSuggestionSelection(int delta)
    {
        var count = SuggestionsList.Items.Count;
        if (count == 0)
        {
            return;
        }

        var currentIndex = SuggestionsList.SelectedIndex;
        if (currentIndex < 0)
        {
            // With no selection, Down starts at the first entry and Up at the last. Otherwise the
            // index is clamped rather than wrapped: with 5 items at index 4, Down gives Clamp(5,
            // 0, 4) = 4.
            currentIndex = delta > 0 ? 0 : count - 1;
        }
        else
        {
            currentIndex = Math.Clamp(currentIndex + delta, 0, count - 1);
        }

        SuggestionsList.SelectedIndex = currentIndex;
        if (SuggestionsList.SelectedItem is not null)
        {
            SuggestionsList.ScrollIntoView(SuggestionsList.SelectedItem);
        }
    }

    private bool TryConfirmHighlightedSuggestion()
    {
        if (SuggestionsList.SelectedItem is string selectedItem && !string.IsNullOrWhiteSpace(selectedItem))
        {
            ConfirmSelection(selectedItem);
            return true;
        }

        // Enter with nothing highlighted confirms the top match. The method returns false only for
        // an empty list or non-string items.
        if (SuggestionsList.Items.Count > 0 && SuggestionsList.Items[0] is string firstItem)
        {
            ConfirmSelection(firstItem);
            return true;
        }

        return false;
    }

    private void SuggestionsList_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Clicks on empty list space or the scrollbar find no item container and are left alone;
        // an item click is handled here so the list does not process it too.
        if (SuggestionsList.InputHitTest(e.GetPosition(SuggestionsList)) is not DependencyObject originalSource)
        {
            return;
        }

        var item = ItemsControl.ContainerFromElement(SuggestionsList, originalSource) as ListBoxItem;
        if (item?.Content is not string selected)
        {
            return;
        }

        ConfirmSelection(selected);
        e.Handled = true;
    }

    private void UpdateSuggestions()
    {
        if (_suppressPopup)
        {
            return;
        }

        // Trimmed before the length check: with MinFilterLength 1, typing "  " gives length 0 and
        // clears the list.
        var query = Text?.Trim() ?? string.Empty;
        if (query.Length < MinFilterLength)
        {
            _searchCts?.Cancel();
            ClearSuggestions();
            return;
        }

        if (AsyncSearchProvider is not null)
        {
            // Fire-and-forget; UpdateSuggestionsAsync catches its own failures.
            _ = UpdateSuggestionsAsync(query);
            return;
        }

        // Matches a substring anywhere in the name, ignoring case under the current culture. The
        // badge count equals the number of rows shown.
        var matchesList = _catalog
            .Where(item => item.Contains(query, StringComparison.CurrentCultureIgnoreCase))
            .ToList();

        ApplySuggestionMatches(matchesList, matchesList.Count);
    }

    private async Task UpdateSuggestionsAsync(string query)
    {
        // Each call cancels the previous one. A keystroke within the 220 ms delay cancels the
        // earlier wait, so only the last query of a burst reaches the provider.
        _searchCts?.Cancel();
        _searchCts = new CancellationTokenSource();
        var token = _searchCts.Token;

        try
        {
            await Task.Delay(220, token);

            var result = await AsyncSearchProvider!(query, token);
            // Checked again in case the provider finished without honoring the token.
            if (token.IsCancellationRequested)
            {
                return;
            }

            await Dispatcher.InvokeAsync(() =>
            {
                // The result is dropped if the text changed during the search; the trimmed text is
                // compared without regard to case.
                if (!string.Equals(Text?.Trim(), query, StringComparison.CurrentCultureIgnoreCase))
                {
                    return;
                }

                _barkodByDisplay.Clear();
                foreach (var item in result.Items)
                {
                    var barkod = ClientIlacSearchHelper.ExtractBarkod(item);
                    if (!string.IsNullOrWhiteSpace(barkod))
                    {
                        _barkodByDisplay[item] = barkod;
                    }
                }

                ApplySuggestionMatches(result.Items, result.TotalCount);
            });
        }
        catch (OperationCanceledException)
        {
        }
        catch
        {
            // Any failure other than cancellation empties the suggestions instead of leaving stale
            // ones shown.
            await Dispatcher.InvokeAsync(ClearSuggestions);
        }
    }

    private void ClearSuggestions()
    {
        SuggestionsList.ItemsSource = null;
        SuggestionsList.SelectedIndex = -1;
        SuggestionsPopup.IsOpen = false;
        SetMatchCountBadge(0);
    }

    private void ApplySuggestionMatches(IReadOnlyList<string> matches, int totalCount)
    {
        var previousSelection = SuggestionsList.SelectedItem as string;
        SuggestionsList.ItemsSource = matches;
        // The popup opens only when there is at least one entry, while the badge shows the total
        // passed in.
        SuggestionsPopup.IsOpen = matches.Count > 0;
        SetMatchCountBadge(totalCount);

        if (matches.Count == 0)
        {
            SuggestionsList.SelectedIndex = -1;
            return;
        }

        // Keeps the highlighted entry across refreshes by matching it without regard to case: a
        // previous "abc" with new matches ["xyz", "ABC"] selects index 1. If it is gone, nothing
        // is highlighted.
        if (!string.IsNullOrWhiteSpace(previousSelection))
        {
            var previousIndex = -1;
            for (var index = 0; index < matches.Count; index++)
            {
                if (string.Equals(matches[index], previousSelection, StringComparison.CurrentCultureIgnoreCase))
                {
                    previousIndex = index;
                    break;
                }
            }

            SuggestionsList.SelectedIndex = previousIndex;
            if (previousIndex >= 0)
            {
                SuggestionsList.ScrollIntoView(SuggestionsList.SelectedItem);
            }
        }
        else
        {
            SuggestionsList.SelectedIndex = -1;
        }
    }

    private void SetMatchCountBadge(int count)
    {
        // Padding is re-synced on both paths because the badge visibility may have just changed.
        if (count <= 0)
        {
            MatchCountBadge.Visibility = Visibility.Collapsed;
            MatchCountText.Text = "0";
            SyncInputPaddingForBadge();
            return;
        }

        MatchCountText.Text = count.ToString();
        MatchCountBadge.Visibility = Visibility.Visible;
        SyncInputPaddingForBadge();
    }

    private void SyncInputPaddingForBadge()
    {
        // A base right of 12 becomes 44 while the badge shows, and a base of 50 stays 50.
        var right = MatchCountBadge.Visibility == Visibility.Visible
            ? Math.Max(_baseContentPadding.Right, MatchCountBadgeRightPadding)
            : _baseContentPadding.Right;

        var adjustedPadding = new Thickness(
            _baseContentPadding.Left,
            _baseContentPadding.Top,
            right,
            _baseContentPadding.Bottom);

        // Assigning only on change avoids a needless layout pass.
        if (InputBox.Padding != adjustedPadding)
        {
            InputBox.Padding = adjustedPadding;
        }
    }

    private void ConfirmSelection(string selected)
    {
        // The popup is closed before the event, so a handler sees it already shut.
        _suppressPopup = true;
        CloseSuggestionsPopup();

        DrugSelected?.Invoke(this, selected);
        ClearInput();
        _suppressPopup = false;
    }

    private void ClearInput()
    {
        // Text is set first and the box is cleared under the flag; the placeholder appears only
        // when the box is unfocused.
        Text = string.Empty;
        _isUpdatingText = true;
        InputBox.Text = string.Empty;
        _isUpdatingText = false;

        ApplyPlaceholderVisual();
    }

    private void CloseSuggestionsPopup()
    {
        if (SuggestionsPopup.IsOpen)
        {
            SuggestionsPopup.IsOpen = false;
        }

        SetMatchCountBadge(0);

        // A focused box keeps the focus border set in InputBox_GotFocus.
        if (!InputBox.IsFocused)
        {
            InputBorder.BorderBrush = IlacEkleModalTokens.QuickFieldBorderBrush;
        }
    }

    private static bool IsDescendantOf(DependencyObject parent, DependencyObject child)
    {
        // Walks visual parents only, and counts the element itself as its own descendant.
        var current = child;
        while (current is not null)
        {
            if (ReferenceEquals(current, parent))
            {
                return true;
            }

            current = System.Windows.Media.VisualTreeHelper.GetParent(current);
        }

        return false;
    }
}
