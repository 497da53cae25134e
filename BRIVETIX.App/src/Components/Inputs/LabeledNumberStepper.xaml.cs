/*
 * Shows an optional caption above a minus button, a digit-only text box and a plus button, and
 * keeps the integer Value between max(0, Min) and Max. Value changes from bindings, the buttons or
 * committed text all pass through OnValueChanged, which clamps the value, rewrites the box and
 * raises the bubbling ValueChanged event. While the user edits, typed text is only filtered to
 * digits; it becomes a Value on Enter or when focus is lost, whereas a paste sets the Value at
 * once. IsFullWidth switches between a fixed 160-wide stepper and a stretching one, and a clip
 * rectangle follows the width.
 */
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Inputs;

public partial class LabeledNumberStepper : UserControl
{
    /// <summary>
    /// Set while code writes ValueBox.Text, so that ValueBox_TextChanged does not treat the write
    /// as user input.
    /// </summary>
    private bool _isUpdatingText;

    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(LabeledNumberStepper),
            new PropertyMetadata(string.Empty, OnLabelChanged));

    public static readonly DependencyProperty ValueProperty =
        DependencyProperty.Register(
            nameof(Value),
            typeof(int),
            typeof(LabeledNumberStepper),
            new FrameworkPropertyMetadata(
                0,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnValueChanged));

    public static readonly DependencyProperty MinProperty =
        DependencyProperty.Register(
            nameof(Min),
            typeof(int),
            typeof(LabeledNumberStepper),
            new PropertyMetadata(0, OnBoundsChanged));

    public static readonly DependencyProperty MaxProperty =
        DependencyProperty.Register(
            nameof(Max),
            typeof(int),
            typeof(LabeledNumberStepper),
            new PropertyMetadata(999, OnBoundsChanged));

    public static readonly DependencyProperty IsFullWidthProperty =
        DependencyProperty.Register(
            nameof(IsFullWidth),
            typeof(bool),
            typeof(LabeledNumberStepper),
            new PropertyMetadata(false, OnLayoutModeChanged));

    public static readonly RoutedEvent ValueChangedEvent =
        EventManager.RegisterRoutedEvent(
            nameof(ValueChanged),
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(LabeledNumberStepper));

    public event RoutedEventHandler ValueChanged
    {
        add => AddHandler(ValueChangedEvent, value);
        remove => RemoveHandler(ValueChangedEvent, value);
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public int Value
    {
        get => (int)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public int Min
    {
        get => (int)GetValue(MinProperty);
        set => SetValue(MinProperty, value);
    }

    public int Max
    {
        get => (int)GetValue(MaxProperty);
        set => SetValue(MaxProperty, value);
    }

    public bool IsFullWidth
    {
        get => (bool)GetValue(IsFullWidthProperty);
        set => SetValue(IsFullWidthProperty, value);
    }

    /// <summary>
    /// Negative Min values are ignored: Min = -5 still gives a lower bound of 0, which matches a
    /// box that accepts no minus sign.
    /// </summary>
    private int EffectiveMin => Math.Max(0, Min);

    public LabeledNumberStepper()
    {
        InitializeComponent();
        DataObject.AddPastingHandler(ValueBox, ValueBox_OnPasting);
        UpdateLabel();
        ApplyLayoutMode();
        SyncTextFromValue();
    }

    private static void OnLayoutModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LabeledNumberStepper stepper)
        {
            stepper.ApplyLayoutMode();
        }
    }

    private void ApplyLayoutMode()
    {
        var columns = StepperColumnsGrid.ColumnDefinitions;
        if (IsFullWidth)
        {
            // A NaN width lets the host size itself to its container, and the star column gives
            // the text box all the space left after the two button columns.
            StepperHost.Width = double.NaN;
            StepperHost.HorizontalAlignment = HorizontalAlignment.Stretch;
            columns[0].Width = SettingsFormFieldTokens.StepperMinusColumn;
            columns[1].Width = new GridLength(1, GridUnitType.Star);
            columns[2].Width = SettingsFormFieldTokens.StepperPlusColumn;
        }
        else
        {
            StepperHost.Width = 160;
            StepperHost.HorizontalAlignment = HorizontalAlignment.Left;
            columns[0].Width = SettingsFormFieldTokens.StepperMinusColumn;
            columns[1].Width = SettingsFormFieldTokens.StepperInputColumn;
            columns[2].Width = SettingsFormFieldTokens.StepperPlusColumn;
        }

        UpdateStepperClip();
    }

    private void UpdateStepperClip()
    {
        // Before the first layout ActualWidth is 0, so the fixed 160 stands in until SizeChanged
        // supplies the real width. The height is always 50, so anything taller is clipped.
        var width = IsFullWidth && StepperHost.ActualWidth > 0
            ? StepperHost.ActualWidth
            : 160;
        StepperClip.Rect = new Rect(0, 0, width, 50);
    }

    private void StepperHost_SizeChanged(object? sender, SizeChangedEventArgs e)
    {
        // In fixed mode the clip stays at 160, so only full-width mode has to track resizes.
        if (IsFullWidth)
        {
            UpdateStepperClip();
        }
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LabeledNumberStepper stepper)
        {
            stepper.UpdateLabel();
        }
    }

    private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not LabeledNumberStepper stepper)
        {
            return;
        }

        // An out-of-range value is replaced by its clamped value and this call returns; the nested
        // callback for the clamped value then rewrites the text and raises ValueChanged once. For
        // example, with Min 0 and Max 999, setting 1200 stores 999, the inner call shows 999 and
        // raises the event, and the outer call raises nothing.
        var clamped = stepper.Clamp(e.NewValue is int v ? v : 0);
        if (clamped != (int)e.NewValue)
        {
            stepper.Value = clamped;
            return;
        }

        stepper.SyncTextFromValue();
        stepper.RaiseEvent(new RoutedEventArgs(ValueChangedEvent, stepper));
    }

    private static void OnBoundsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not LabeledNumberStepper stepper)
        {
            return;
        }

        // Tightened bounds pull Value in through OnValueChanged; for example, Value 50 with Max
        // set to 20 becomes 20 and raises ValueChanged. Otherwise only the text is rewritten.
        var clamped = stepper.Clamp(stepper.Value);
        if (clamped != stepper.Value)
        {
            stepper.Value = clamped;
        }
        else
        {
            stepper.SyncTextFromValue();
        }
    }

    private void UpdateLabel()
    {
        var hasLabel = !string.IsNullOrWhiteSpace(Label);
        LabelText.Text = Label;
        LabelText.Visibility = hasLabel ? Visibility.Visible : Visibility.Collapsed;
        StepperHost.Margin = hasLabel
            ? SettingsFormFieldTokens.LabelToFieldMargin
            : new Thickness(0);
    }

    private void SyncTextFromValue()
    {
        _isUpdatingText = true;
        ValueBox.Text = Value.ToString(CultureInfo.InvariantCulture);
        _isUpdatingText = false;
    }

    /// <summary>
    /// Math.Clamp throws when its minimum exceeds its maximum, so while Max is below max(0, Min)
    /// the lower bound is used as the upper bound as well.
    /// </summary>
    private int Clamp(int value) => Math.Clamp(value, EffectiveMin, Math.Max(EffectiveMin, Max));

    private void SetValueFromUserInput(int candidate)
    {
        var clamped = Clamp(candidate);
        // Assigning an unchanged Value would not fire OnValueChanged, so the box is rewritten here
        // instead. For example, with Value and Max both 999, typing 5000 clamps to 999 and the box
        // shows 999 again.
        if (clamped == Value)
        {
            SyncTextFromValue();
            return;
        }

        Value = clamped;
    }

    private void CommitTextBox()
    {
        var raw = ValueBox.Text.Trim();
        // An emptied box commits as the lower bound instead of keeping the old Value.
        if (string.IsNullOrEmpty(raw))
        {
            SetValueFromUserInput(EffectiveMin);
            return;
        }

        // NumberStyles.None accepts only digits, so an entry too large for an int, such as
        // 99999999999, fails here and the box reverts to the current Value.
        if (int.TryParse(raw, NumberStyles.None, CultureInfo.InvariantCulture, out var parsed))
        {
            SetValueFromUserInput(parsed);
            return;
        }

        SyncTextFromValue();
    }

    private static string ExtractDigits(string text)
    {
        var digits = new StringBuilder(text.Length);
        foreach (var ch in text)
        {
            if (char.IsDigit(ch))
            {
                digits.Append(ch);
            }
        }

        return digits.ToString();
    }

    private static bool TryParseDigits(string digits, out int value)
    {
        value = 0;
        if (string.IsNullOrEmpty(digits))
        {
            return false;
        }

        // Only ASCII 0-9 parse here, so other Unicode digits that char.IsDigit keeps make this
        // return false.
        return int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out value);
    }

    private void DecreaseButton_Click(object sender, RoutedEventArgs e)
    {
        // Steps stop at the bounds, and each step goes through OnValueChanged, which updates the
        // box and raises ValueChanged.
        if (Value > EffectiveMin)
        {
            Value--;
        }
    }

    private void IncreaseButton_Click(object sender, RoutedEventArgs e)
    {
        if (Value < Max)
        {
            Value++;
        }
    }

    private void ValueBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Any input chunk that contains a non-digit is rejected whole, so a mixed chunk such as
        // "1a" inserts nothing.
        e.Handled = e.Text.Any(ch => !char.IsDigit(ch));
    }

    private void ValueBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Sign, separator, E and Space keys are dropped at the key level, before any text input is
        // produced.
        var blockedKey = e.Key is Key.Space or Key.E or Key.Add or Key.Subtract or Key.Decimal
            or Key.OemPlus or Key.OemComma or Key.OemMinus or Key.OemPeriod;
        if (blockedKey)
        {
            e.Handled = true;
            return;
        }

        if (e.Key == Key.Enter)
        {
            // Enter commits the typed text at once and then drops keyboard focus from the box.
            CommitTextBox();
            Keyboard.ClearFocus();
            e.Handled = true;
        }
    }

    private void ValueBox_OnPasting(object sender, DataObjectPastingEventArgs e)
    {
        if (!e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText))
        {
            e.CancelCommand();
            return;
        }

        var pasted = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string ?? string.Empty;
        if (!TryParseDigits(ExtractDigits(pasted), out var parsed))
        {
            e.CancelCommand();
            return;
        }

        // The default insert is always cancelled, and the extracted digits replace the whole
        // value. For example, pasting "Qty: 12 pcs" sets Value to 12, clamped to the bounds.
        e.CancelCommand();
        SetValueFromUserInput(parsed);
    }

    private void ValueBox_LostFocus(object sender, RoutedEventArgs e)
    {
        CommitTextBox();
    }

    private void ValueBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_isUpdatingText)
        {
            return;
        }

        // Empty or all-digit text is left for the commit. Any other text, such as text that got
        // past the input filters, is cut down to its digits and the caret moves to the end. Value
        // does not change until the commit.
        var text = ValueBox.Text;
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        if (text.All(char.IsDigit))
        {
            return;
        }

        var digitsOnly = ExtractDigits(text);
        _isUpdatingText = true;
        ValueBox.Text = digitsOnly;
        ValueBox.CaretIndex = ValueBox.Text.Length;
        _isUpdatingText = false;
    }
}
