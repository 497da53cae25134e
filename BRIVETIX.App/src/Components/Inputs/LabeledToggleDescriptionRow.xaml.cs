/*
 * A settings row with a wrapping title, an optional description beneath it, and a switch on the
 * right. The switch's IsOn is bound two-way in XAML to this control's IsOn, so a toggle flows out
 * through the row's own binding. Title and Description changes both route through UpdateText.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class LabeledToggleDescriptionRow : UserControl
{
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), typeof(LabeledToggleDescriptionRow),
            new PropertyMetadata(string.Empty, OnTextChanged));

    public static readonly DependencyProperty DescriptionProperty =
        DependencyProperty.Register(nameof(Description), typeof(string), typeof(LabeledToggleDescriptionRow),
            new PropertyMetadata(string.Empty, OnTextChanged));

    /// <summary>
    /// Binds two-way by default, so a view model bound here receives switch flips without setting
    /// Mode.
    /// </summary>
    public static readonly DependencyProperty IsOnProperty =
        DependencyProperty.Register(nameof(IsOn), typeof(bool), typeof(LabeledToggleDescriptionRow),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public LabeledToggleDescriptionRow()
    {
        InitializeComponent();
        // Needed because callbacks fire only on change, and the description's visibility must
        // reflect the initial empty value.
        UpdateText();
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Description
    {
        get => (string)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }

    public bool IsOn
    {
        get => (bool)GetValue(IsOnProperty);
        set => SetValue(IsOnProperty, value);
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LabeledToggleDescriptionRow row)
        {
            row.UpdateText();
        }
    }

    private void UpdateText()
    {
        TitleText.Text = Title;
        DescriptionText.Text = Description;
        // A blank description is collapsed, so its 4-unit top margin adds no space under a
        // title-only row.
        DescriptionText.Visibility = string.IsNullOrWhiteSpace(Description) ? Visibility.Collapsed : Visibility.Visible;
    }
}
