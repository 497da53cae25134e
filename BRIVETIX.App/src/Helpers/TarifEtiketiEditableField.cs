/*
 * Attached properties give dosage label TextBoxes three behaviours: a filter that lets only
 * digits, commas and dots be typed or pasted, selection of all text on focus, and currency
 * formatting redone after every text change. Each property's change handler first detaches its
 * handlers and reattaches them only when the new value is true. Toggling therefore never
 * subscribes twice, and setting false fully turns the behaviour off. Currency text flows from
 * OnLiveCurrencyTextChanged through SanitizeDecimalText and TryFormatLiveCurrency to
 * ReplaceTextKeepCaretHint, which writes without re-entering the handler. FormatDateDigitsMask is
 * a separate masking helper for date fields.
 */
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace BRIVETIX.App.Helpers;

public static class TarifEtiketiEditableField
{
    /// <summary>
    /// tr-TR formatting groups thousands with dots, so N0 turns 1234 into 1.234.
    /// </summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// One cached delegate is passed to Dispatcher.BeginInvoke for every focus event.
    /// </summary>
    private static readonly Action<TextBox> SelectAllAction = box => box.SelectAll();

    public static readonly DependencyProperty AllowDecimalOnlyProperty =
        DependencyProperty.RegisterAttached(
            "AllowDecimalOnly",
            typeof(bool),
            typeof(TarifEtiketiEditableField),
            new PropertyMetadata(false, OnAllowDecimalOnlyChanged));

    public static readonly DependencyProperty SelectAllOnFocusProperty =
        DependencyProperty.RegisterAttached(
            "SelectAllOnFocus",
            typeof(bool),
            typeof(TarifEtiketiEditableField),
            new PropertyMetadata(false, OnSelectAllOnFocusChanged));

    public static readonly DependencyProperty LiveCurrencyFormatProperty =
        DependencyProperty.RegisterAttached(
            "LiveCurrencyFormat",
            typeof(bool),
            typeof(TarifEtiketiEditableField),
            new PropertyMetadata(false, OnLiveCurrencyFormatChanged));

    public static bool GetAllowDecimalOnly(DependencyObject obj) =>
        (bool)obj.GetValue(AllowDecimalOnlyProperty);

    public static void SetAllowDecimalOnly(DependencyObject obj, bool value) =>
        obj.SetValue(AllowDecimalOnlyProperty, value);

    public static bool GetSelectAllOnFocus(DependencyObject obj) =>
        (bool)obj.GetValue(SelectAllOnFocusProperty);

    public static void SetSelectAllOnFocus(DependencyObject obj, bool value) =>
        obj.SetValue(SelectAllOnFocusProperty, value);

    public static bool GetLiveCurrencyFormat(DependencyObject obj) =>
        (bool)obj.GetValue(LiveCurrencyFormatProperty);

    public static void SetLiveCurrencyFormat(DependencyObject obj, bool value) =>
        obj.SetValue(LiveCurrencyFormatProperty, value);

    private static void OnAllowDecimalOnlyChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        if (d is not TextBox box)
            return;

        box.PreviewTextInput -= OnDecimalPreviewTextInput;
        box.PreviewKeyDown -= OnDecimalPreviewKeyDown;
        DataObject.RemovePastingHandler(box, OnDecimalPaste);

        if (e.NewValue is bool allowed && allowed)
        {
            InputMethod.SetIsInputMethodEnabled(box, false);
            box.PreviewTextInput += OnDecimalPreviewTextInput;
            box.PreviewKeyDown += OnDecimalPreviewKeyDown;
            DataObject.AddPastingHandler(box, OnDecimalPaste);
        }
    }

    private static void OnSelectAllOnFocusChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        if (d is not TextBox box)
            return;

        box.GotKeyboardFocus -= OnGotKeyboardFocusSelectAll;
        box.PreviewMouseLeftButtonDown -= OnPreviewMouseSelectAll;

        if (e.NewValue is bool enabled && enabled)
        {
            box.GotKeyboardFocus += OnGotKeyboardFocusSelectAll;
            box.PreviewMouseLeftButtonDown += OnPreviewMouseSelectAll;
        }
    }

    private static void OnLiveCurrencyFormatChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        if (d is not TextBox box)
            return;

        box.TextChanged -= OnLiveCurrencyTextChanged;

        if (e.NewValue is bool enabled && enabled)
            box.TextChanged += OnLiveCurrencyTextChanged;
    }

    private static void OnGotKeyboardFocusSelectAll(object sender, KeyboardFocusChangedEventArgs e)
    {
        // Deferred at Input priority so the selection is made after the current focus change has
        // been processed.
        if (sender is TextBox box)
            box.Dispatcher.BeginInvoke(SelectAllAction, DispatcherPriority.Input, box);
    }

    private static void OnPreviewMouseSelectAll(object sender, MouseButtonEventArgs e)
    {
        // Only the click that first focuses the box is taken over; later clicks in a focused box
        // place the caret as usual. Handling the click stops the mouse-down from placing the caret
        // over the new selection.
        if (sender is not TextBox box || box.IsKeyboardFocusWithin)
            return;

        e.Handled = true;
        box.Focus();
        box.SelectAll();
    }

    private static void OnDecimalPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Each typed chunk must consist only of digits, commas and dots. How many separators there
        // are, or where they fall, is not checked here.
        e.Handled = !IsAllowedDecimalText(e.Text);
    }

    private static void OnDecimalPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Space)
            e.Handled = true;
    }

    private static void OnDecimalPaste(object sender, DataObjectPastingEventArgs e)
    {
        // The whole pasted string must pass the same character check, otherwise nothing is pasted.
        // Empty text is refused as well.
        if (!e.DataObject.GetDataPresent(DataFormats.UnicodeText))
        {
            e.CancelCommand();
            return;
        }

        var pasted = e.DataObject.GetData(DataFormats.UnicodeText) as string;
        if (!IsAllowedDecimalText(pasted))
            e.CancelCommand();
    }

    private static void OnLiveCurrencyTextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender is not TextBox box)
            return;

        ApplyLiveCurrencyFormat(box);
    }

    /// <summary>
    /// Returns true only when it replaced the text. When formatting fails, the sanitized text is
    /// kept, and if it differs from the box's text it is written with the caret at the end.
    /// </summary>
    public static bool ApplyLiveCurrencyFormat(TextBox box)
    {
        var sanitized = SanitizeDecimalText(box.Text ?? string.Empty);
        if (!TryFormatLiveCurrency(sanitized, out var formatted, out var caretIndex))
        {
            if (!string.Equals(box.Text, sanitized, StringComparison.Ordinal))
            {
                ReplaceTextKeepCaretHint(box, sanitized, sanitized.Length);
                return true;
            }

            return false;
        }

        if (string.Equals(box.Text, formatted, StringComparison.Ordinal))
            return false;

        ReplaceTextKeepCaretHint(box, formatted, caretIndex);
        return true;
    }

    /// <summary>
    /// Ham girdiyi binlik grupla biçimlendirir; kuruş yoksa ,00 ekler.
    /// </summary>
    public static bool TryFormatLiveCurrency(string text, out string formatted, out int caretIndex)
    {
        formatted = text;
        caretIndex = text.Length;

        // Empty or blank input formats to empty text with the caret at 0.
        if (string.IsNullOrWhiteSpace(text))
        {
            formatted = string.Empty;
            caretIndex = 0;
            return true;
        }

        // Worked cases: 1234 gives 1.234,00 with the caret at 5, before the comma. Typing 5 there
        // gives 1.2345,00, which regroups to 12.345,00 with the caret at 6. Dots are dropped as
        // grouping, so 12.5 becomes 125,00.
        var comma = text.IndexOf(',');
        if (comma >= 0)
        {
            // A second comma, or cents other than exactly 00 such as 1.234,50, makes formatting
            // fail, so the caller leaves that text as sanitized.
            if (comma != text.LastIndexOf(',')
                || text[(comma + 1)..] != "00")
                return false;

            var integerDigits = CollectDigits(text[..comma]);
            if (!TryFormatIntegerDigits(integerDigits, out var group))
                return false;

            formatted = group + ",00";
            caretIndex = group.Length;
            return true;
        }

        if (!TryFormatIntegerDigits(CollectDigits(text), out var integer))
            return false;

        formatted = integer + ",00";
        var commaPos = formatted.IndexOf(',');
        caretIndex = commaPos >= 0 ? commaPos : formatted.Length;
        return true;
    }

    private static string CollectDigits(string text)
    {
        var sb = new StringBuilder(text.Length);
        foreach (var current in text)
        {
            if (char.IsDigit(current))
                sb.Append(current);
        }

        return sb.ToString();
    }

    private static bool TryFormatIntegerDigits(string digits, out string formatted)
    {
        formatted = string.Empty;
        if (digits.Length == 0)
            return false;

        // NumberStyles.None accepts only plain digits. A digit string too large for decimal fails
        // the parse, and leading zeros disappear, so 007 becomes 7.
        if (!decimal.TryParse(
                digits,
                NumberStyles.None,
                CultureInfo.InvariantCulture,
                out var value))
            return false;

        formatted = value.ToString("N0", TrCulture);
        return true;
    }

    /// <summary>
    /// Keeps digits, commas and dots in order and drops everything else, so "a1 2,3" gives 12,3.
    /// </summary>
    public static string SanitizeDecimalText(string text)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;

        var sb = new StringBuilder(text.Length);
        foreach (var current in text)
        {
            if (char.IsDigit(current) || current == ',' || current == '.')
                sb.Append(current);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Ham rakamlar için tarih maskesi (gg.aa.yyyy biçimlendirmesi).
    /// </summary>
    public static string FormatDateDigitsMask(string text)
    {
        // Only the first 8 digits are kept, with dots added after the second and fourth: 123 gives
        // 12.3, and 1234567 gives 12.34.567.
        var digits = new StringBuilder(8);
        if (!string.IsNullOrEmpty(text))
        {
            foreach (var current in text)
            {
                if (!char.IsDigit(current))
                    continue;

                digits.Append(current);
                if (digits.Length == 8)
                    break;
            }
        }

        var d = digits.ToString();
        return d.Length switch
        {
            <= 2 => d,
            <= 4 => $"{d[..2]}.{d[2..]}",
            _ => $"{d[..2]}.{d[2..4]}.{d[4..]}"
        };
    }

    private static bool IsAllowedDecimalText(string? text)
    {
        if (string.IsNullOrEmpty(text))
            return false;

        foreach (var current in text)
        {
            if (!char.IsDigit(current) && current != ',' && current != '.')
                return false;
        }

        return true;
    }

    private static void ReplaceTextKeepCaretHint(TextBox box, string text, int caretIndex)
    {
        // Detaching first keeps the write from raising OnLiveCurrencyTextChanged again. The
        // finally block reattaches only if the property is still on, so an exception, or a call on
        // a box without the property, cannot leave a stray subscription.
        box.TextChanged -= OnLiveCurrencyTextChanged;
        try
        {
            box.Text = text;
            box.CaretIndex = Math.Clamp(caretIndex, 0, text.Length);
        }
        finally
        {
            if (GetLiveCurrencyFormat(box))
                box.TextChanged += OnLiveCurrencyTextChanged;
        }
    }
}
