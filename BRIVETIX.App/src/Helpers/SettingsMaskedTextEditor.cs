/*
 * Keeps a WPF TextBox holding only digits under one of three mask kinds, and takes over typing,
 * Backspace, Delete and paste instead of letting the box edit its own text. Every edit takes the
 * digits out of the current display text and changes them at positions found by
 * GetSelectedDigitRange or DigitIndexFromCaret. The digits are then normalized and capped, and
 * ApplyDigits writes the formatted display and puts the caret back by digit count. Because
 * positions are tracked as digit counts rather than character offsets, any non-digit characters
 * the display format adds are skipped over. User edits report the normalized digits through the
 * callback, while SetFromBinding loads a value without reporting it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRIVETIX.App.Components.Inputs;

namespace BRIVETIX.App.Helpers;

/// <summary>WPF TextBox için maskeli giriş.</summary>
internal sealed class SettingsMaskedTextEditor
{
    private readonly TextBox _textBox;
    private readonly SettingsTextFieldMaskKind _maskKind;
    /// <summary>
    /// Upper bound on stored digits. InsertDigits always cuts to it, while TruncateDigits treats
    /// zero or less as no cap for the Digits kind.
    /// </summary>
    private readonly int _maxDigits;
    /// <summary>
    /// Receives the normalized digits after each user edit, never after SetFromBinding.
    /// </summary>
    private readonly Action<string> _onUnmaskedChanged;

    /// <summary>
    /// True only while ApplyDigits writes the text and caret, so code watching the box's text can
    /// tell these writes apart from other changes.
    /// </summary>
    public bool IsInternalChange { get; private set; }

    public SettingsMaskedTextEditor(
        TextBox textBox,
        SettingsTextFieldMaskKind maskKind,
        int maxDigits,
        Action<string> onUnmaskedChanged)
    {
        _textBox = textBox;
        _maskKind = maskKind;
        _maxDigits = maxDigits;
        _onUnmaskedChanged = onUnmaskedChanged;

        // Turning off the input method keeps keystrokes arriving as plain text input that
        // OnPreviewTextInput can check one character at a time.
        InputMethod.SetIsInputMethodEnabled(_textBox, false);
        _textBox.PreviewTextInput += OnPreviewTextInput;
        _textBox.PreviewKeyDown += OnPreviewKeyDown;
        DataObject.AddPastingHandler(_textBox, OnPaste);
    }

    /// <summary>
    /// Unhooks the box's input handlers, so an editor that is replaced stops taking input.
    /// </summary>
    public void Detach()
    {
        _textBox.PreviewTextInput -= OnPreviewTextInput;
        _textBox.PreviewKeyDown -= OnPreviewKeyDown;
        DataObject.RemovePastingHandler(_textBox, OnPaste);
    }

    public void SetFromBinding(string? value)
    {
        // Binding values are reduced to digits and normalized, and the caret goes to the end.
        // notify false keeps the callback from echoing the value back.
        var digits = NormalizeDigits(ExtractDigits(value ?? string.Empty));
        ApplyDigits(digits, digits.Length, notify: false);
    }

    public string GetUnmaskedText() => NormalizeDigits(ExtractDigits(_textBox.Text));

    private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        if (_textBox.IsReadOnly)
            return;

        // Anything but a single digit is swallowed. A digit is swallowed too and inserted by hand,
        // so the text is always rebuilt through the mask.
        if (e.Text.Length != 1 || !char.IsDigit(e.Text[0]))
        {
            e.Handled = true;
            return;
        }

        e.Handled = true;
        InsertDigit(e.Text[0]);
    }

    private void OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (_textBox.IsReadOnly)
            return;

        // Backspace and Delete are done by hand so they remove a digit rather than a format
        // character. Space is swallowed, and all other keys, such as arrows, go on to the TextBox.
        switch (e.Key)
        {
            case Key.Back:
                e.Handled = true;
                DeleteSelectionOrDigit(backward: true);
                break;
            case Key.Delete:
                e.Handled = true;
                DeleteSelectionOrDigit(backward: false);
                break;
            case Key.Space:
                e.Handled = true;
                break;
        }
    }

    private void OnPaste(object sender, DataObjectPastingEventArgs e)
    {
        if (_textBox.IsReadOnly)
            return;

        // The default paste is always cancelled. Non-text data or text without digits pastes
        // nothing; otherwise only the pasted digits are inserted at the selection.
        if (!e.DataObject.GetDataPresent(DataFormats.Text))
        {
            e.CancelCommand();
            return;
        }

        var raw = e.DataObject.GetData(DataFormats.Text) as string;
        var digits = SettingsInputMaskHelper.DigitsOnly(raw);
        if (string.IsNullOrEmpty(digits))
        {
            e.CancelCommand();
            return;
        }

        e.CancelCommand();
        InsertDigits(digits);
    }

    private void InsertDigit(char digit)
    {
        InsertDigits(digit.ToString());
    }

    private void InsertDigits(string newDigits)
    {
        // Example with the Digits kind, digits 12345 and digits 1 to 3 selected: removal gives
        // 145, inserting 9 at 1 gives 1945, and the caret lands after digit 2.
        var digits = ExtractDigits(_textBox.Text);
        var (start, end) = GetSelectedDigitRange();
        if (end > start)
            digits = digits.Remove(start, end - start);

        var insertAt = start;
        var combined = digits.Insert(insertAt, newDigits);
        combined = NormalizeDigits(combined);
        // The cap is applied after normalizing, so a paste longer than the limit keeps only its
        // leading digits.
        if (combined.Length > _maxDigits)
            combined = combined[.._maxDigits];

        // Clamped because the cap may have cut off digits past the insertion point.
        var caretDigitIndex = Math.Min(insertAt + newDigits.Length, combined.Length);
        ApplyDigits(combined, caretDigitIndex, notify: true);
    }

    private void DeleteSelectionOrDigit(bool backward)
    {
        var digits = ExtractDigits(_textBox.Text);
        if (digits.Length == 0)
            return;

        var (selStart, selEnd) = GetSelectedDigitRange();
        // A selection is removed whole and the caret goes to its start, whichever key was pressed.
        if (selEnd > selStart)
        {
            digits = digits.Remove(selStart, selEnd - selStart);
            ApplyDigits(NormalizeDigits(digits), selStart, notify: true);
            return;
        }

        var caretDigitIndex = Math.Max(0, DigitIndexFromCaret(_textBox.Text, _textBox.CaretIndex) - LeadingDisplayDigits(_textBox.Text, digits));
        // With digits 12345 and the caret after the third digit, Backspace gives 1245 with the
        // caret after 2, and Delete gives 1235 with the caret after 3. At the start (Backspace) or
        // the end (Delete) the key does nothing.
        if (backward)
        {
            if (caretDigitIndex <= 0)
                return;

            digits = digits.Remove(caretDigitIndex - 1, 1);
            ApplyDigits(NormalizeDigits(digits), caretDigitIndex - 1, notify: true);
        }
        else
        {
            if (caretDigitIndex >= digits.Length)
                return;

            digits = digits.Remove(caretDigitIndex, 1);
            ApplyDigits(NormalizeDigits(digits), caretDigitIndex, notify: true);
        }
    }

    private void ApplyDigits(string digits, int caretDigitIndex, bool notify)
    {
        var formatted = FormatDisplay(digits);
        // The flag is set around both writes, and the callback only runs after it is cleared.
        IsInternalChange = true;
        _textBox.Text = formatted;
        _textBox.CaretIndex = CaretFromDigitIndex(formatted, caretDigitIndex + LeadingDisplayDigits(formatted, digits));
        IsInternalChange = false;

        if (notify)
            _onUnmaskedChanged(NormalizeDigits(digits));
    }

    private (int start, int end) GetSelectedDigitRange()
    {
        // Converts the character selection into a digit range, so selected format characters count
        // for nothing.
        var selStart = _textBox.SelectionStart;
        var selEnd = selStart + _textBox.SelectionLength;
        var lead = LeadingDisplayDigits(_textBox.Text, ExtractDigits(_textBox.Text));
        return (Math.Max(0, DigitIndexFromCaret(_textBox.Text, selStart) - lead), Math.Max(0, DigitIndexFromCaret(_textBox.Text, selEnd) - lead));
    }

    private string ExtractDigits(string? text) =>
        _maskKind switch
        {
            // The display's leading 0 of "0(5.." is format, not a stored digit.
            SettingsTextFieldMaskKind.PhoneTr => SettingsInputMaskHelper.NormalizePhoneDigits(text?.StartsWith("0(", StringComparison.Ordinal) == true ? text[1..] : text),
            SettingsTextFieldMaskKind.Gln => SettingsInputMaskHelper.NormalizeGln(text),
            SettingsTextFieldMaskKind.Digits => SettingsInputMaskHelper.DigitsOnly(text),
            _ => text!
        };

    private string NormalizeDigits(string digits) =>
        _maskKind switch
        {
            SettingsTextFieldMaskKind.PhoneTr => SettingsInputMaskHelper.NormalizePhoneDigits(digits),
            SettingsTextFieldMaskKind.Gln => SettingsInputMaskHelper.NormalizeGln(digits),
            SettingsTextFieldMaskKind.Digits => TruncateDigits(SettingsInputMaskHelper.DigitsOnly(digits)),
            _ => digits
        };

    private string TruncateDigits(string digits)
    {
        if (_maxDigits <= 0 || digits.Length <= _maxDigits)
            return digits;
        return digits[.._maxDigits];
    }

    /// <summary>
    /// Number of digits the display format shows in front of the stored digits.
    /// </summary>
    private static int LeadingDisplayDigits(string formatted, string digits) =>
        Math.Max(0, DigitIndexFromCaret(formatted, formatted.Length) - digits.Length);

    /// <summary>
    /// Only PhoneTr gets a display format; Gln and plain digits are shown exactly as stored.
    /// </summary>
    private string FormatDisplay(string digits) =>
        _maskKind switch
        {
            SettingsTextFieldMaskKind.PhoneTr => SettingsInputMaskHelper.FormatPhoneTrDisplay(digits),
            SettingsTextFieldMaskKind.Gln => digits,
            SettingsTextFieldMaskKind.Digits => digits,
            _ => digits
        };

    /// <summary>
    /// Counts the digits before the caret, so in "12 34" a caret at offset 4 gives 3. Offsets
    /// outside the text are clamped first.
    /// </summary>
    private static int DigitIndexFromCaret(string formatted, int caretIndex)
    {
        var clamped = Math.Clamp(caretIndex, 0, formatted.Length);
        var count = 0;
        for (var i = 0; i < clamped; i++)
        {
            if (char.IsDigit(formatted[i]))
                count++;
        }

        return count;
    }

    /// <summary>
    /// Returns the offset just after the given digit. In "12 34" digit 3 maps to offset 4, zero
    /// maps to 0, and a count past the last digit maps to the end.
    /// </summary>
    private static int CaretFromDigitIndex(string formatted, int digitIndex)
    {
        if (digitIndex <= 0)
            return 0;

        var seen = 0;
        for (var i = 0; i < formatted.Length; i++)
        {
            if (!char.IsDigit(formatted[i]))
                continue;

            seen++;
            if (seen >= digitIndex)
                return i + 1;
        }

        return formatted.Length;
    }
}
