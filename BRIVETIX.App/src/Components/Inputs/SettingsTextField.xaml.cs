/*
 * Wraps a single TextBox in a captioned, bindable field that can be plain, multiline, read-only or
 * masked. Changes to the dependency properties are pushed into the box by the Apply* methods. When
 * a mask is set, a SettingsMaskedTextEditor owns the box and reports edits through a callback that
 * writes Text. The shared _isUpdating flag stops a Text write made here from echoing back into the
 * box. A new mask kind discards the editor so the next EnsureMaskEditor builds one for that kind.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Components.Inputs;

public partial class SettingsTextField : UserControl
{
    /// <summary>
    /// Callbacks don't fire for default values, so the constructor copies the initial Label to the
    /// caption itself.
    /// </summary>
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(SettingsTextField),
            new PropertyMetadata(string.Empty, OnLabelChanged));

    /// <summary>
    /// Binds two-way by default so edits in the box reach the bound source without Mode=TwoWay on
    /// each use.
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(SettingsTextField),
            new FrameworkPropertyMetadata(
                string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnTextChanged));

    public static readonly DependencyProperty IsMultilineProperty =
        DependencyProperty.Register(
            nameof(IsMultiline),
            typeof(bool),
            typeof(SettingsTextField),
            new PropertyMetadata(false, OnMultilineChanged));

    /// <summary>
    /// Values of zero or below fall back to four lines in ApplyFieldLayout.
    /// </summary>
    public static readonly DependencyProperty MultilineLineCountProperty =
        DependencyProperty.Register(
            nameof(MultilineLineCount),
            typeof(int),
            typeof(SettingsTextField),
            new PropertyMetadata(4, OnMultilineChanged));

    public static readonly DependencyProperty IsReadOnlyProperty =
        DependencyProperty.Register(
            nameof(IsReadOnly),
            typeof(bool),
            typeof(SettingsTextField),
            new PropertyMetadata(false, OnReadOnlyChanged));

    /// <summary>
    /// Zero means no limit, and the limit is ignored by the phone and GLN masks.
    /// </summary>
    public static readonly DependencyProperty MaxLengthProperty =
        DependencyProperty.Register(
            nameof(MaxLength),
            typeof(int),
            typeof(SettingsTextField),
            new PropertyMetadata(0, OnMaxLengthChanged));

    public static readonly DependencyProperty MaskKindProperty =
        DependencyProperty.Register(
            nameof(MaskKind),
            typeof(SettingsTextFieldMaskKind),
            typeof(SettingsTextField),
            new PropertyMetadata(SettingsTextFieldMaskKind.None, OnMaskKindChanged));

    /// <summary>
    /// Set while this control writes Text or InputBox.Text, so the matching change handlers return
    /// instead of feeding the value back and moving the caret.
    /// </summary>
    private bool _isUpdating;
    /// <summary>
    /// Null when there is no mask or when the field is multiline, because masking is only applied
    /// to single-line fields.
    /// </summary>
    private SettingsMaskedTextEditor? _maskEditor;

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

    public bool IsMultiline
    {
        get => (bool)GetValue(IsMultilineProperty);
        set => SetValue(IsMultilineProperty, value);
    }

    public int MultilineLineCount
    {
        get => (int)GetValue(MultilineLineCountProperty);
        set => SetValue(MultilineLineCountProperty, value);
    }

    public bool IsReadOnly
    {
        get => (bool)GetValue(IsReadOnlyProperty);
        set => SetValue(IsReadOnlyProperty, value);
    }

    public int MaxLength
    {
        get => (int)GetValue(MaxLengthProperty);
        set => SetValue(MaxLengthProperty, value);
    }

    public SettingsTextFieldMaskKind MaskKind
    {
        get => (SettingsTextFieldMaskKind)GetValue(MaskKindProperty);
        set => SetValue(MaskKindProperty, value);
    }

    /// <summary>Telefon ve GLN maskelerinde saf (maskesiz) rakamlar; diğer alanlarda <see cref="Text"/> ile aynıdır.</summary>
    public string UnmaskedText
    {
        get
        {
            if (MaskKind != SettingsTextFieldMaskKind.None)
            {
                // A masked multiline field has no editor, so the raw box text is returned.
                return _maskEditor?.GetUnmaskedText() ?? InputBox.Text;
            }

            return InputBox.Text;
        }
    }

    public SettingsTextField()
    {
        // Every Apply step runs once here because property callbacks only fire on changes, so
        // defaults would otherwise never reach the controls.
        InitializeComponent();
        Caption.Text = Label;
        ApplyFieldLayout();
        ApplyReadOnlyState();
        ApplyMaxLength();
        ApplyMaskChrome();
        EnsureMaskEditor();
        SyncInputFromTextProperty(Text);
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsTextField field)
        {
            field.Caption.Text = e.NewValue?.ToString() ?? string.Empty;
        }
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not SettingsTextField field || field._isUpdating)
        {
            return;
        }

        // A null value is sent to the box as empty text.
        field.SyncInputFromTextProperty(e.NewValue?.ToString() ?? string.Empty);
    }

    private static void OnMultilineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsTextField field)
        {
            field.ApplyFieldLayout();
        }
    }

    private static void OnReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsTextField field)
        {
            field.ApplyReadOnlyState();
        }
    }

    private static void OnMaxLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsTextField field)
        {
            field.ApplyMaxLength();
            // A Digits editor holds the digit limit it was built with, so it is rebuilt here;
            // other editors are kept and this only builds one if none exists yet.
            if (field.MaskKind == SettingsTextFieldMaskKind.Digits)
            {
                field._maskEditor?.Detach();
                field._maskEditor = null;
                field.SyncInputFromTextProperty(field.Text);
            }
            field.EnsureMaskEditor();
        }
    }

    private static void OnMaskKindChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not SettingsTextField field || field._isUpdating)
        {
            return;
        }

        // Dropped first because EnsureMaskEditor uses ??= and would otherwise keep the editor
        // built for the previous kind and digit limit.
        field._maskEditor = null;
        field.ApplyMaxLength();
        field.ApplyMaskChrome();
        field.EnsureMaskEditor();
        // Re-applies the current Text so it is shown in the new mask's format.
        field.SyncInputFromTextProperty(field.Text);
    }

    private void ApplyReadOnlyState()
    {
        InputBox.IsReadOnly = IsReadOnly;
        ValueBorder.Background = IsReadOnly
            ? SettingsFormFieldTokens.StepperButtonBackgroundBrush
            : SettingsFormFieldTokens.FieldBackgroundBrush;
    }

    private void ApplyMaxLength()
    {
        if (MaskKind is SettingsTextFieldMaskKind.PhoneTr or SettingsTextFieldMaskKind.Gln)
        {
            // The formatted text carries separators, so the box itself is uncapped and the digit
            // limit goes to the mask editor through GetMaskMaxDigits instead.
            InputBox.MaxLength = int.MaxValue;
            return;
        }

        InputBox.MaxLength = MaxLength > 0 ? MaxLength : int.MaxValue;
    }

    private void ApplyMaskChrome()
    {
        if (MaskKind == SettingsTextFieldMaskKind.PhoneTr)
        {
            // The Tag holds the hint text for the mask, cleared when no mask is set.
            InputBox.Tag = "0(5__) ___ __ __";
            return;
        }

        if (MaskKind == SettingsTextFieldMaskKind.Gln)
        {
            InputBox.Tag = "13 haneli GLN";
            return;
        }

        InputBox.Tag = null;
    }

    private void ApplyFieldLayout()
    {
        if (IsMultiline)
        {
            var lines = MultilineLineCount > 0 ? MultilineLineCount : 4;
            ValueBorder.Height = SettingsFormFieldTokens.MultilineFieldHeight(lines);
            InputBox.AcceptsReturn = true;
            InputBox.TextWrapping = TextWrapping.Wrap;
            InputBox.Padding = SettingsFormFieldTokens.FieldPadding;
            InputBox.VerticalContentAlignment = VerticalAlignment.Top;
            return;
        }

        // Single-line fields use a fixed 46-unit height regardless of content.
        ValueBorder.Height = 46;
        InputBox.AcceptsReturn = false;
        InputBox.TextWrapping = TextWrapping.NoWrap;
        InputBox.Padding = SettingsFormFieldTokens.FieldContentMargin;
        InputBox.VerticalContentAlignment = VerticalAlignment.Center;
    }

    private void EnsureMaskEditor()
    {
        if (MaskKind is SettingsTextFieldMaskKind.None || IsMultiline)
        {
            _maskEditor = null;
            return;
        }

        _maskEditor ??= new SettingsMaskedTextEditor(
            InputBox,
            MaskKind,
            GetMaskMaxDigits(),
            value =>
            {
                // Ignores edits that arrive while this control is itself pushing a value into the
                // box.
                if (_isUpdating)
                {
                    return;
                }

                _isUpdating = true;
                Text = value;
                _isUpdating = false;
            });
    }

    private int GetMaskMaxDigits() =>
        MaskKind switch
        {
            SettingsTextFieldMaskKind.PhoneTr => 10,
            SettingsTextFieldMaskKind.Gln => 13,
            SettingsTextFieldMaskKind.Digits => MaxLength > 0 ? MaxLength : 12,
            _ => int.MaxValue
        };

    private void SyncInputFromTextProperty(string value)
    {
        // Both branches clear the flag before returning.
        _isUpdating = true;

        if (MaskKind is SettingsTextFieldMaskKind.None || IsMultiline)
        {
            InputBox.Text = value;
            _isUpdating = false;
            return;
        }

        EnsureMaskEditor();
        _maskEditor?.SetFromBinding(value);
        _isUpdating = false;
    }

    private void InputBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Masked fields return here because their edits reach Text through the editor callback
        // instead.
        if (_isUpdating || MaskKind != SettingsTextFieldMaskKind.None)
        {
            return;
        }

        if (_maskEditor?.IsInternalChange == true)
        {
            return;
        }

        _isUpdating = true;
        Text = InputBox.Text;
        _isUpdating = false;
    }
}
