/*
 * A labelled checkbox used as one report category. Its inner CheckBox binds to Label and IsChecked
 * on this control, so reading IsChecked here reflects the user's click.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Modals;

public partial class GeriBildirimTypeOption : UserControl
{
    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
        "Label",
        typeof(string),
        typeof(GeriBildirimTypeOption),
        new PropertyMetadata(string.Empty));

    /// <summary>
    /// It binds two-way by default, so outer bindings on IsChecked also receive the user's changes
    /// without declaring a mode.
    /// </summary>
    public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
        "IsChecked",
        typeof(bool),
        typeof(GeriBildirimTypeOption),
        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public GeriBildirimTypeOption()
    {
        InitializeComponent();
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public bool IsChecked
    {
        get => (bool)GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }
}
