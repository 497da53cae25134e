/*
 * Keeps a text box in a fixed day.month.year shape and lets users fill it by typing, deleting,
 * pasting or picking from a pop-up calendar. Every edit works on a ten-character mask whose eight
 * digit slots are listed in DigitPositions. Typed digits overwrite slots and deleted digits become
 * '0', so the length never changes. Each write goes through the _suppressMask guard, updates
 * DateText and then selects the parsed date in the calendar. _suppressCalendarSync keeps that
 * calendar update from being read back as a user pick. The host window's mouse and deactivation
 * events close the popup, and are attached on Loaded and detached on Unloaded.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRIVETIX.App.Components.Inputs;

public partial class SingleDatePickerField : UserControl
{
    /// <summary>
    /// Blank input normalizes to this value, and it is the DateText default.
    /// </summary>
    private const string EmptyDateMask = "00.00.0000";
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");
    /// <summary>
    /// Maps digit slot index to text position in "dd.MM.yyyy", skipping the dots at 2 and 5. For
    /// example, slot 4 is the first year digit at position 6.
    /// </summary>
    private static readonly int[] DigitPositions = { 0, 1, 3, 4, 6, 7, 8, 9 };

    public static readonly DependencyProperty DateTextProperty =
        DependencyProperty.Register(
            nameof(DateText),
            typeof(string),
            typeof(SingleDatePickerField),
            new FrameworkPropertyMetadata(
                EmptyDateMask,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnDateTextPropertyChanged));

    public static readonly DependencyProperty DateTextAlignmentProperty =
        DependencyProperty.Register(
            nameof(DateTextAlignment),
            typeof(TextAlignment),
            typeof(SingleDatePickerField),
            new PropertyMetadata(TextAlignment.Right));

    private bool _suppressMask;
    private bool _suppressCalendarSync;
    /// <summary>
    /// Remembered so Unloaded detaches from the same window that Loaded attached to.
    /// </summary>
    private Window? _hostWindow;

    public string DateText
    {
        get => (string)GetValue(DateTextProperty);
        set => SetValue(DateTextProperty, value);
    }

    public TextAlignment DateTextAlignment
    {
        get => (TextAlignment)GetValue(DateTextAlignmentProperty);
        set => SetValue(DateTextAlignmentProperty, value);
    }

    public SingleDatePickerField()
    {
        InitializeComponent();

        // Turns off IME composition, so keystrokes reach the box only as plain text input that the
        // digit filter sees.
        InputMethod.SetIsInputMethodEnabled(DateTextBox, false);
        DataObject.AddPastingHandler(DateTextBox, OnPaste);
        // The TextBox marks mouse-up as handled during selection, so handledEventsToo is needed to
        // open the calendar on a click.
        DateTextBox.AddHandler(Mouse.PreviewMouseUpEvent, new MouseButtonEventHandler(DateTextBox_PreviewMouseUp), handledEventsToo: true);
        Loaded += SingleDatePickerField_Loaded;
        Unloaded += SingleDatePickerField_Unloaded;
    }

    private static void OnDateTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not SingleDatePickerField field)
        {
            return;
        }

        var normalized = NormalizeMask(e.NewValue as string);
        // When the box already shows the value, only the calendar needs syncing.
        if (string.Equals(field.DateTextBox.Text, normalized, StringComparison.Ordinal))
        {
            field.SyncCalendarFromText();
            return;
        }

        field._suppressMask = true;
        try
        {
            field.DateTextBox.Text = normalized;
        }
        finally
        {
            field._suppressMask = false;
        }

        field.SyncCalendarFromText();
    }

    private void SingleDatePickerField_Loaded(object sender, RoutedEventArgs e)
    {
        _hostWindow = Window.GetWindow(this);
        if (_hostWindow is null)
        {
            return;
        }

        _hostWindow.AddHandler(Mouse.PreviewMouseDownEvent, new MouseButtonEventHandler(HostWindow_PreviewMouseDown), handledEventsToo: true);
        _hostWindow.Deactivated += HostWindow_Deactivated;
    }

    private void SingleDatePickerField_Unloaded(object sender, RoutedEventArgs e)
    {
        if (_hostWindow is null)
        {
            return;
        }

        _hostWindow.RemoveHandler(Mouse.PreviewMouseDownEvent, new MouseButtonEventHandler(HostWindow_PreviewMouseDown));
        _hostWindow.Deactivated -= HostWindow_Deactivated;
        _hostWindow = null;
    }

    private void DateTextBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton != MouseButton.Left)
        {
            return;
        }

        SyncCalendarFromText();
        CalendarPopup.IsOpen = true;
    }

    private void HostWindow_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        if (!CalendarPopup.IsOpen)
        {
            return;
        }

        // Clicks on this control itself, including its text box, leave the popup open.
        if (e.OriginalSource is DependencyObject source && (source == this || ((source is System.Windows.Media.Visual || source is System.Windows.Media.Media3D.Visual3D) && IsAncestorOf(source))))
        {
            return;
        }

        CalendarPopup.IsOpen = false;
    }

    private void HostWindow_Deactivated(object? sender, EventArgs e)
    {
        CalendarPopup.IsOpen = false;
    }

    private void DateTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // All input is swallowed, and digits are written by ReplaceSelectedDigits so they
        // overwrite slots instead of inserting characters.
        if (e.Text.Length == 0 || !e.Text.All(char.IsDigit))
        {
            e.Handled = true;
            return;
        }

        e.Handled = true;
        ReplaceSelectedDigits(e.Text);
    }

    private void DateTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key is Key.Back or Key.Delete)
        {
            e.Handled = true;
            // Backspace clears the digit before the caret and Delete clears the one after it.
            ClearSelectedDigits(e.Key == Key.Back);
            return;
        }

        if (e.Key == Key.Space)
        {
            e.Handled = true;
        }
    }

    private void OnPaste(object sender, DataObjectPastingEventArgs e)
    {
        if (!e.DataObject.GetDataPresent(DataFormats.UnicodeText))
        {
            e.CancelCommand();
            return;
        }

        var pasted = e.DataObject.GetData(DataFormats.UnicodeText) as string ?? string.Empty;
        var digits = new string(pasted.Where(char.IsDigit).ToArray());
        // Only digits and dots are accepted. For example, "12.03.2024" pastes as digits
        // "12032024", while "12/03" is rejected.
        if (digits.Length == 0 || pasted.Any(ch => !char.IsDigit(ch) && ch != '.'))
        {
            e.CancelCommand();
            return;
        }

        // The default paste is cancelled even on success, since the digits are written into the
        // mask directly.
        e.CancelCommand();
        ReplaceSelectedDigits(digits);
    }

    private void DateTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_suppressMask)
        {
            return;
        }

        // Catches changes made outside the guarded paths and forces them back into the mask shape.
        var normalized = NormalizeMask(DateTextBox.Text);
        if (!string.Equals(DateTextBox.Text, normalized, StringComparison.Ordinal))
        {
            _suppressMask = true;
            try
            {
                DateTextBox.Text = normalized;
                DateTextBox.CaretIndex = Math.Min(DateTextBox.CaretIndex, normalized.Length);
            }
            finally
            {
                _suppressMask = false;
            }
        }

        if (!string.Equals(DateText, DateTextBox.Text, StringComparison.Ordinal))
        {
            // SetCurrentValue changes the value without replacing a binding set on DateText.
            SetCurrentValue(DateTextProperty, DateTextBox.Text);
        }

        SyncCalendarFromText();
    }

    private void ReplaceSelectedDigits(string inputDigits)
    {
        var mask = NormalizeMask(DateTextBox.Text).ToCharArray();
        // A caret sitting on a dot moves to the next slot. With caret 2 the first position at or
        // after 2 is 3, so slot 2, the first month digit, is written.
        var startIndex = GetStartDigitIndex();

        if (DateTextBox.SelectionLength > 0)
        {
            ZeroDigitsInSelection(mask);
        }

        var digitIndex = startIndex;
        foreach (var ch in inputDigits)
        {
            if (digitIndex >= DigitPositions.Length)
            {
                break;
            }

            // For example, typing "05" at caret 3 writes positions 3 and 4 and leaves the caret at
            // 6, the start of the year. Digits past the last slot are dropped.
            mask[DigitPositions[digitIndex]] = ch;
            digitIndex++;
        }

        var caretDigitIndex = digitIndex;
        SetMaskedText(new string(mask), CaretPositionForDigitIndex(caretDigitIndex));
    }

    private void ClearSelectedDigits(bool backspace)
    {
        var mask = NormalizeMask(DateTextBox.Text).ToCharArray();

        if (DateTextBox.SelectionLength > 0)
        {
            var start = GetStartDigitIndex();
            ZeroDigitsInSelection(mask);
            SetMaskedText(new string(mask), CaretPositionForDigitIndex(start));
            return;
        }

        var caretIndex = DateTextBox.CaretIndex;
        var digitIndex = GetDigitIndexAtCaret(caretIndex);
        // For example, backspace at caret 6 gets slot 4, so it targets slot 3 at position 4 and
        // moves the caret there. Backspace at caret 0 targets -1 and changes nothing.
        var targetDigit = backspace ? digitIndex - 1 : digitIndex;
        if (targetDigit >= 0 && targetDigit < DigitPositions.Length)
        {
            mask[DigitPositions[targetDigit]] = '0';
        }

        // Delete at caret 10 targets slot 8, which is out of range, so nothing is cleared and the
        // caret stays at the end.
        targetDigit = Math.Clamp(targetDigit, 0, DigitPositions.Length);
        SetMaskedText(new string(mask), CaretPositionForDigitIndex(targetDigit));
    }

    private void ZeroDigitsInSelection(char[] mask)
    {
        var selectionStart = DateTextBox.SelectionStart;
        var selectionEnd = selectionStart + DateTextBox.SelectionLength;

        foreach (var position in DigitPositions)
        {
            // Only digits inside the selection become zero, and the dots stay in place.
            if (position >= selectionStart && position < selectionEnd)
            {
                mask[position] = '0';
            }
        }
    }

    private int GetStartDigitIndex()
    {
        var caret = DateTextBox.SelectionStart;
        return GetDigitIndexAtCaret(caret);
    }

    private static int GetDigitIndexAtCaret(int caretPosition)
    {
        for (var i = 0; i < DigitPositions.Length; i++)
        {
            if (DigitPositions[i] >= caretPosition)
            {
                return i;
            }
        }

        // A caret past the last digit gives 8, which CaretPositionForDigitIndex turns into the end
        // of the text.
        return DigitPositions.Length;
    }

    private static int CaretPositionForDigitIndex(int digitIndex)
    {
        if (digitIndex < DigitPositions.Length)
        {
            return DigitPositions[digitIndex];
        }

        return EmptyDateMask.Length;
    }

    private void SetMaskedText(string text, int caretIndex)
    {
        _suppressMask = true;
        try
        {
            DateTextBox.Text = text;
            DateTextBox.CaretIndex = Math.Clamp(caretIndex, 0, text.Length);
            // Clears the selection so the next keystroke starts from the caret and does not zero
            // the old selection.
            DateTextBox.SelectionLength = 0;
        }
        finally
        {
            _suppressMask = false;
        }

        SetCurrentValue(DateTextProperty, text);
        SyncCalendarFromText();
    }

    private void PickerCalendar_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
    {
        // Skips selection changes made by SyncCalendarFromText, which would otherwise rewrite the
        // text and close the popup.
        if (_suppressCalendarSync || PickerCalendar.SelectedDate is not { } selectedDate)
        {
            return;
        }

        var formatted = selectedDate.ToString("dd.MM.yyyy", TrCulture);
        _suppressMask = true;
        try
        {
            DateTextBox.Text = formatted;
            // Selecting everything means the next digit typed zeroes the whole date and starts
            // again from the first day digit.
            DateTextBox.SelectAll();
        }
        finally
        {
            _suppressMask = false;
        }

        SetCurrentValue(DateTextProperty, formatted);
        CalendarPopup.IsOpen = false;
    }

    private void SyncCalendarFromText()
    {
        // Masks that are not real dates, such as "00.00.0000" or "31.02.2024", fail to parse and
        // leave the calendar as it is.
        if (!DateTime.TryParseExact(
                DateTextBox.Text,
                "dd.MM.yyyy",
                TrCulture,
                DateTimeStyles.None,
                out var parsed))
        {
            return;
        }

        _suppressCalendarSync = true;
        try
        {
            PickerCalendar.SelectedDate = parsed;
            PickerCalendar.DisplayDate = parsed;
        }
        finally
        {
            _suppressCalendarSync = false;
        }
    }

    private static string NormalizeMask(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return EmptyDateMask;
        }

        const int groupCount = 8;
        // Keeps at most eight digits and pads with '0'. For example, "1203" becomes "12030000",
        // which gives "12.03.0000".
        var digits = new string(text.Where(char.IsDigit).Take(groupCount).ToArray()).PadRight(groupCount, '0');
        return $"{digits[..2]}.{digits.Substring(2, 2)}.{digits.Substring(4, 4)}";
    }
}
