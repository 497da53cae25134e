/*
 * A captioned input field whose placeholder is written into the inner TextBox itself while the
 * field is empty and unfocused, and is kept out of the bound Text. Every visual dependency
 * property routes through UpdateVisuals, which rebuilds the caption, border height, padding, icon,
 * text and foreground from the current values. The focus handlers swap the placeholder out and
 * back in. TextChanged copies typed text into Text only while the box has focus. Typed and pasted
 * input is filtered by NumericFieldHelper according to InputMode, and Text mode lets pasted text
 * through without a check.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Components.Inputs;

/// <summary>
/// Interaction logic for LabeledTextBox.xaml
/// </summary>
public partial class LabeledTextBox : UserControl
{
    /// <summary>
    /// A blank or whitespace Label collapses the caption and also drops the 8-unit top margin above
    /// the field.
    /// </summary>
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(nameof(Label), typeof(string), typeof(LabeledTextBox),
            new PropertyMetadata(string.Empty, OnVisualChanged));

    /// <summary>
    /// Binds two-way by default, so edits reach the view model without setting Mode. It holds only
    /// what the user entered and never the placeholder.
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(nameof(Text), typeof(string), typeof(LabeledTextBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnVisualChanged));

    public static readonly DependencyProperty PlaceholderProperty =
        DependencyProperty.Register(nameof(Placeholder), typeof(string), typeof(LabeledTextBox),
            new PropertyMetadata(string.Empty, OnVisualChanged));

    /// <summary>
    /// Has no change callback because it is read fresh on every keystroke and paste, so a new mode
    /// applies from the next input onward.
    /// </summary>
    public static readonly DependencyProperty InputModeProperty =
        DependencyProperty.Register(nameof(InputMode), typeof(NumericInputMode), typeof(LabeledTextBox),
            new PropertyMetadata(NumericInputMode.Text));

    public static readonly DependencyProperty FieldHeightProperty =
        DependencyProperty.Register(nameof(FieldHeight), typeof(double), typeof(LabeledTextBox),
            new PropertyMetadata(46d, OnVisualChanged));

    public static readonly DependencyProperty ContentPaddingProperty =
        DependencyProperty.Register(nameof(ContentPadding), typeof(Thickness), typeof(LabeledTextBox),
            new PropertyMetadata(new Thickness(12, 0, 12, 0), OnVisualChanged));

    public static readonly DependencyProperty ShowLeadingIconProperty =
        DependencyProperty.Register(nameof(ShowLeadingIcon), typeof(bool), typeof(LabeledTextBox),
            new PropertyMetadata(false, OnVisualChanged));

    public static readonly DependencyProperty LeadingIconSourceProperty =
        DependencyProperty.Register(nameof(LeadingIconSource), typeof(string), typeof(LabeledTextBox),
            new PropertyMetadata("/Assets/Icons/Modals/ModalBarcode.svg", OnVisualChanged));

    public LabeledTextBox()
    {
        InitializeComponent();
        // Pasting does not raise PreviewTextInput, so clipboard input needs its own DataObject
        // pasting handler to be filtered as well.
        InputBox.PreviewTextInput += InputBox_PreviewTextInput;
        DataObject.AddPastingHandler(InputBox, InputBox_OnPaste);

        // Property callbacks fire only when a value changes, so the default values (height 46,
        // padding 12/0/12/0) must be applied once here.
        UpdateVisuals();
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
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

    public NumericInputMode InputMode
    {
        get => (NumericInputMode)GetValue(InputModeProperty);
        set => SetValue(InputModeProperty, value);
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

    public bool ShowLeadingIcon
    {
        get => (bool)GetValue(ShowLeadingIconProperty);
        set => SetValue(ShowLeadingIconProperty, value);
    }

    public string LeadingIconSource
    {
        get => (string)GetValue(LeadingIconSourceProperty);
        set => SetValue(LeadingIconSourceProperty, value);
    }

    private static void OnVisualChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LabeledTextBox control)
        {
            control.UpdateVisuals();
        }
    }

    /// <summary>
    /// Idempotent. It derives every visual from the current property values, so calling it
    /// repeatedly from any callback is harmless.
    /// </summary>
    private void UpdateVisuals()
    {
        var hasLabel = !string.IsNullOrWhiteSpace(Label);
        LabelText.Text = Label;
        LabelText.Visibility = hasLabel ? Visibility.Visible : Visibility.Collapsed;

        InputBorder.Margin = hasLabel
            ? new Thickness(0, 8, 0, 0)
            : new Thickness(0);
        InputBorder.Height = FieldHeight;
        // With the icon shown, the left padding becomes 40 so text clears it: the icon is 20 wide
        // after a 12 margin and ends at 32, which leaves an 8-unit gap. The right padding still
        // follows ContentPadding.
        InputBox.Padding = ShowLeadingIcon
            ? new Thickness(40, 0, ContentPadding.Right, 0)
            : ContentPadding;
        LeadingIcon.Visibility = ShowLeadingIcon ? Visibility.Visible : Visibility.Collapsed;
        LeadingIcon.Source = string.IsNullOrWhiteSpace(LeadingIconSource)
            ? null
            : new Uri(LeadingIconSource, UriKind.RelativeOrAbsolute);

        // The comparison skips a redundant assignment, which would otherwise reset the caret and
        // raise TextChanged again.
        if (InputBox.Text != Text)
        {
            InputBox.Text = Text;
        }

        // The foreground is chosen from Text rather than from the box contents, so an empty field
        // gets the placeholder color before the placeholder is written in below.
        InputBox.Foreground = string.IsNullOrWhiteSpace(Text)
            ? new SolidColorBrush((Color)ColorConverter.ConvertFromString("#94A3B8")!)
            : new SolidColorBrush((Color)ColorConverter.ConvertFromString("#191C1E")!);

        // The placeholder is only written while unfocused, and TextChanged ignores unfocused
        // changes, so this write never flows back into Text.
        if (string.IsNullOrWhiteSpace(Text) && !string.IsNullOrWhiteSpace(Placeholder) && !InputBox.IsFocused)
        {
            InputBox.Text = Placeholder;
        }
    }

    private void InputBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Changes made by UpdateVisuals arrive while unfocused and are ignored here, and only the
        // user's typing updates Text.
        if (InputBox.IsFocused)
        {
            Text = InputBox.Text;
        }
    }

    private void InputBox_GotFocus(object sender, RoutedEventArgs e)
    {
        InputBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0073FD")!);
        // Clears the placeholder so the user starts typing into an empty box.
        if (string.IsNullOrWhiteSpace(Text) && InputBox.Text == Placeholder)
        {
            InputBox.Text = string.Empty;
        }

        InputBox.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#191C1E")!);
    }

    private void InputBox_LostFocus(object sender, RoutedEventArgs e)
    {
        InputBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CBD5E1")!);
        // Commits the text, then refreshes explicitly, because an unchanged Text raises no
        // callback and the placeholder and foreground still need restoring.
        Text = InputBox.Text;
        UpdateVisuals();
    }

    private void InputBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        NumericFieldHelper.HandlePreviewTextInput(e, InputBox, InputMode);
    }

    private void InputBox_OnPaste(object sender, DataObjectPastingEventArgs e)
    {
        // Text mode has no paste filter.
        if (InputMode == NumericInputMode.Text)
        {
            return;
        }

        // Only string data is checked, and any other format returns without cancelling.
        if (!e.DataObject.GetDataPresent(typeof(string)))
        {
            return;
        }

        var clipboard = e.DataObject.GetData(typeof(string)) as string ?? string.Empty;
        // Passes the current text, the clipboard text and the selection start and length. A false
        // result cancels the paste command, so nothing is inserted.
        if (!NumericFieldHelper.AllowText(InputBox.Text, clipboard, InputBox.SelectionStart, InputBox.SelectionLength, InputMode))
        {
            e.CancelCommand();
        }
    }
}
