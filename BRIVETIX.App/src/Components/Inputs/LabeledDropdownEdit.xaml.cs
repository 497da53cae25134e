/*
 * Wraps an editable ComboBox with an optional caption and copies the typed or selected text into
 * the two-way Text property. Label, ItemsSource and Text all lead to UpdateVisuals, which pushes
 * them onto the inner controls. The text, selection and focus handlers copy the combo's text back
 * into Text. Every change to the combo's text, whether typed or set from code, also raises
 * QueryTextChanged, so the owner can react, for example by supplying a filtered ItemsSource.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace BRIVETIX.App.Components.Inputs;

public partial class LabeledDropdownEdit : UserControl
{
    /// <summary>
    /// Raised after Text has already been updated, with empty args, so handlers read Text
    /// themselves.
    /// </summary>
    public event EventHandler? QueryTextChanged;

    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(LabeledDropdownEdit),
            new PropertyMetadata(string.Empty, OnVisualChanged));

    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(
            nameof(ItemsSource),
            typeof(IEnumerable),
            typeof(LabeledDropdownEdit),
            new PropertyMetadata(null, OnVisualChanged));

    public static readonly DependencyProperty AllItemsSourceProperty =
        DependencyProperty.Register(
            nameof(AllItemsSource),
            typeof(IEnumerable),
            typeof(LabeledDropdownEdit),
            new PropertyMetadata(null));

    public static readonly DependencyProperty MinFilterLengthProperty =
        DependencyProperty.Register(
            nameof(MinFilterLength),
            typeof(int),
            typeof(LabeledDropdownEdit),
            new PropertyMetadata(0));

    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(LabeledDropdownEdit),
            new FrameworkPropertyMetadata(
                string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnVisualChanged));

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public IEnumerable? ItemsSource
    {
        get => (IEnumerable?)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public IEnumerable? AllItemsSource
    {
        get => (IEnumerable?)GetValue(AllItemsSourceProperty);
        set => SetValue(AllItemsSourceProperty, value);
    }

    public int MinFilterLength
    {
        get => (int)GetValue(MinFilterLengthProperty);
        set => SetValue(MinFilterLengthProperty, value);
    }

    /// <summary>
    /// This is a plain CLR pass-through to the inner combo, not a dependency property, so it cannot
    /// be a binding target or a style setter.
    /// </summary>
    public bool IsDropDownOpen
    {
        get => InputCombo.IsDropDownOpen;
        set => InputCombo.IsDropDownOpen = value;
    }

    public string? Text
    {
        get => (string?)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public LabeledDropdownEdit()
    {
        InitializeComponent();
        // Edits in the combo's inner text box arrive as the bubbled TextBoxBase.TextChanged event,
        // and handledEventsToo makes this handler run even when the combo marks that event
        // handled.
        InputCombo.AddHandler(TextBoxBase.TextChangedEvent, new TextChangedEventHandler(InputCombo_TextChanged), handledEventsToo: true);
        // Applies the defaults once, so an empty Label starts collapsed and without its 8-unit
        // gap.
        UpdateVisuals();
    }

    private static void OnVisualChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LabeledDropdownEdit control) control.UpdateVisuals();
    }

    private void UpdateVisuals()
    {
        var hasLabel = !string.IsNullOrWhiteSpace(Label);
        LabelText.Text = Label;
        LabelText.Visibility = hasLabel ? Visibility.Visible : Visibility.Collapsed;
        InputBorder.Margin = hasLabel ? new Thickness(0, 8, 0, 0) : new Thickness(0);
        
        InputCombo.ItemsSource = ItemsSource;
        // Only text that differs is pushed into the combo, so a Text change that came from the
        // combo itself leaves the editable text and caret alone.
        if (InputCombo.Text != Text)
        {
            InputCombo.Text = Text;
        }
    }

    private void InputCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A string item replaces the text and closes the list, while a non-string item or a
        // cleared selection keeps whatever was typed.
        if (InputCombo.SelectedItem is string str)
        {
            Text = str;
            InputCombo.Text = str;
            IsDropDownOpen = false;
        }
        else
        {
            Text = InputCombo.Text;
        }
    }

    private void InputCombo_TextChanged(object sender, TextChangedEventArgs e)
    {
        Text = InputCombo.Text;
        QueryTextChanged?.Invoke(this, EventArgs.Empty);
    }

    private void InputCombo_GotFocus(object sender, RoutedEventArgs e)
    {
        // Focus swaps the border to a highlight brush, and LostFocus restores the same brush the
        // XAML sets at start.
        InputBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0073FD"));
    }

    private void InputCombo_LostFocus(object sender, RoutedEventArgs e)
    {
        InputBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CBD5E1"));
        // Commits the final text on leaving, in case no text or selection change has already done
        // so.
        Text = InputCombo.Text;
    }
}
