/*
 * Filters what may be typed or pasted into a LabeledTextBox by its NumericInputMode. Both paths
 * build the text the box would hold after the edit (the selection replaced by the new text) and
 * accept it only when it still fits the mode: digits only for Integer, digits with at most one
 * comma or dot for Decimal. Text mode accepts everything.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace BRIVETIX.App.Helpers;

public static class NumericFieldHelper
{
    /// <summary>Marks the typed input handled, so it is dropped, when it would break the mode.</summary>
    public static void HandlePreviewTextInput(TextCompositionEventArgs e, TextBox box, NumericInputMode mode)
    {
        if (!AllowText(box.Text, e.Text, box.SelectionStart, box.SelectionLength, mode))
            e.Handled = true;
    }

    public static bool AllowText(string? current, string? insert, int selectionStart, int selectionLength, NumericInputMode mode)
    {
        if (mode == NumericInputMode.Text)
            return true;

        var text = current ?? string.Empty;
        var start = Math.Clamp(selectionStart, 0, text.Length);
        var length = Math.Clamp(selectionLength, 0, text.Length - start);
        var result = text.Remove(start, length).Insert(start, insert ?? string.Empty);

        if (mode == NumericInputMode.Integer)
            return result.All(char.IsAsciiDigit);

        return result.All(c => char.IsAsciiDigit(c) || c is ',' or '.')
               && result.Count(c => c is ',' or '.') <= 1;
    }
}
