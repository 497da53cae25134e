/*
 * Wraps a labelled TextBox whose content is kept in step with the Text dependency property in both
 * directions. Edits in the box raise InputBox_TextChanged, which writes Text; outside changes to
 * Text arrive in OnTextChanged, which writes the box. The shared _isUpdating flag stops each
 * direction from echoing back into the other. The Placeholder, IsReadOnly and IsMultiline
 * callbacks change the inner box and its border directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class SettingsMutedTextField
{
    /// <summary>
    /// True while one sync direction is writing, so the handler for the other direction skips its
    /// write instead of setting the box's text again from inside its own TextChanged event.
    /// </summary>
    private bool _isUpdating;

    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
        nameof(Label),
        typeof(string),
        typeof(SettingsMutedTextField),
        new PropertyMetadata(string.Empty, OnLabelChanged));

    /// <summary>
    /// Binds two-way by default, so text typed into the box reaches a bound source property without
    /// an explicit Mode.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(SettingsMutedTextField),
        new FrameworkPropertyMetadata(string.Empty,
            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
            OnTextChanged));

    public static readonly DependencyProperty PlaceholderProperty = DependencyProperty.Register(
        nameof(Placeholder),
        typeof(string),
        typeof(SettingsMutedTextField),
        new PropertyMetadata(string.Empty, OnPlaceholderChanged));

    public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
        nameof(IsReadOnly),
        typeof(bool),
        typeof(SettingsMutedTextField),
        new PropertyMetadata(false, OnReadOnlyChanged));

    public static readonly DependencyProperty IsMultilineProperty = DependencyProperty.Register(
        nameof(IsMultiline),
        typeof(bool),
        typeof(SettingsMutedTextField),
        new PropertyMetadata(false, OnMultilineChanged));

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

    public bool IsReadOnly
    {
        get => (bool)GetValue(IsReadOnlyProperty);
        set => SetValue(IsReadOnlyProperty, value);
    }

    public bool IsMultiline
    {
        get => (bool)GetValue(IsMultilineProperty);
        set => SetValue(IsMultilineProperty, value);
    }

    public SettingsMutedTextField()
    {
        InitializeComponent();
        // Callbacks don't run for default values, so the label and the box are seeded here with
        // the empty strings.
        LabelText.Text = Label;
        InputBox.Text = Text;
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsMutedTextField c)
        {
            c.LabelText.Text = e.NewValue?.ToString() ?? string.Empty;
        }
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsMutedTextField c && !c._isUpdating)
        {
            c._isUpdating = true;
            c.InputBox.Text = e.NewValue?.ToString() ?? string.Empty;
            c._isUpdating = false;
        }
    }

    private static void OnPlaceholderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Acts only while Text is null or empty, and then writes the placeholder into the box
        // itself rather than into a separate hint element.
        if (d is SettingsMutedTextField c && string.IsNullOrEmpty(c.Text))
        {
            c._isUpdating = true;
            c.InputBox.Text = e.NewValue?.ToString() ?? string.Empty;
            c._isUpdating = false;
        }
    }

    private static void OnReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsMutedTextField c)
        {
            c.InputBox.IsReadOnly = (bool)e.NewValue;
        }
    }

    private static void OnMultilineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SettingsMutedTextField c)
        {
            // True makes Enter insert newlines, wraps the text, aligns content to the top and sets
            // the border minimum to 100. Switching back restores no wrapping, centred content and
            // a minimum of 46.
            bool multiline = (bool)e.NewValue;
            c.InputBox.AcceptsReturn = multiline;
            c.InputBox.TextWrapping = multiline ? TextWrapping.Wrap : TextWrapping.NoWrap;
            c.ValueBorder.MinHeight = multiline ? 100 : 46;
            c.InputBox.VerticalContentAlignment = multiline ? VerticalAlignment.Top : VerticalAlignment.Center;
        }
    }

    private void InputBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_isUpdating)
        {
            return;
        }
        // Setting Text below re-enters OnTextChanged synchronously, and the raised flag makes it
        // skip writing the box, so the user's edit stays as typed.
        _isUpdating = true;
        Text = InputBox.Text;
        _isUpdating = false;
    }
}
