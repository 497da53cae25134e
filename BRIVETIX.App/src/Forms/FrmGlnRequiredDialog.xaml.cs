/*
 * Asks for a 13-digit GLN and returns either the saved value or a cancelled result. Open sets the
 * owner, defaulting to the main window, attaches the overlay helper, fills in the trimmed initial
 * value and blocks on ShowDialog. Result starts as Cancelled, so closing the window any other way
 * still reports a cancellation. Typing is filtered to digits, and Save checks the full trimmed
 * text again because text that is pasted does not pass through PreviewTextInput.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;

namespace BRIVETIX.App.Forms;

public partial class FrmGlnRequiredDialog : Window
{
    /// <summary>
    /// Matches one or more digits and nothing else, so an empty string fails; .NET \d also accepts
    /// non-ASCII Unicode decimal digits.
    /// </summary>
    private static readonly Regex DigitsOnlyRegex = new(@"^\d+$");

    public FrmGlnRequiredDialogResult Result { get; private set; } = FrmGlnRequiredDialogResult.Cancelled();

    public FrmGlnRequiredDialog()
    {
        InitializeComponent();
    }

    public static FrmGlnRequiredDialogResult Open(Window? owner = null, string? initialGln = null)
    {
        var dialog = new FrmGlnRequiredDialog
        {
            Owner = owner ?? Application.Current.MainWindow
        };
        Helpers.OverlayDialogWindowHelper.Attach(dialog);

        if (!string.IsNullOrWhiteSpace(initialGln))
            dialog.GlnNumberTextBox.Text = initialGln.Trim();

        dialog.ShowDialog();

        return dialog.Result;
    }

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        var gln = GlnNumberTextBox.Text.Trim();

        if (!IsValidGln(gln))
        {
            ErrorText.Text = "Gecerli bir GLN giriniz (13 hane sayisal).";
            ErrorText.Visibility = Visibility.Visible;
            return;
        }

        Result = FrmGlnRequiredDialogResult.Saved(gln);
        DialogResult = true;
        Close();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        Result = FrmGlnRequiredDialogResult.Cancelled();
        DialogResult = false;
        Close();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        Result = FrmGlnRequiredDialogResult.Cancelled();
        DialogResult = false;
        Close();
    }

    private void GlnNumberTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Each typed piece must be all digits; a rejected piece is marked handled and never
        // reaches the box.
        e.Handled = !DigitsOnlyRegex.IsMatch(e.Text);
    }

    private void GlnNumberTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
        // Any edit hides an earlier validation error until the next Save.
        ErrorText.Visibility = Visibility.Collapsed;
    }

    private static bool IsValidGln(string? gln)
    {
        // Null fails the pattern; 12 digits, or 13 characters with a space inside, fail, while
        // exactly 13 digits pass.
        return gln is { Length: 13 } && DigitsOnlyRegex.IsMatch(gln);
    }
}
