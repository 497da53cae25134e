/*
 * The bottom bar of the settings and account forms: cancel and save buttons whose clicks leave the
 * bar as its own bubbling CancelClick and SaveClick. IsSaveEnabled switches the save button.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Layout;

public partial class FormFooterActionBar : UserControl
{
    public static readonly RoutedEvent SaveClickEvent = EventManager.RegisterRoutedEvent(
        nameof(SaveClick), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FormFooterActionBar));

    public static readonly RoutedEvent CancelClickEvent = EventManager.RegisterRoutedEvent(
        nameof(CancelClick), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FormFooterActionBar));

    public static readonly DependencyProperty IsSaveEnabledProperty =
        DependencyProperty.Register(
            nameof(IsSaveEnabled),
            typeof(bool),
            typeof(FormFooterActionBar),
            new PropertyMetadata(true, (d, e) => ((FormFooterActionBar)d).SaveButton.IsEnabled = (bool)e.NewValue));

    public FormFooterActionBar()
    {
        InitializeComponent();
    }

    public event RoutedEventHandler SaveClick
    {
        add => AddHandler(SaveClickEvent, value);
        remove => RemoveHandler(SaveClickEvent, value);
    }

    public event RoutedEventHandler CancelClick
    {
        add => AddHandler(CancelClickEvent, value);
        remove => RemoveHandler(CancelClickEvent, value);
    }

    public bool IsSaveEnabled
    {
        get => (bool)GetValue(IsSaveEnabledProperty);
        set => SetValue(IsSaveEnabledProperty, value);
    }

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        e.Handled = true;
        RaiseEvent(new RoutedEventArgs(SaveClickEvent, this));
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        e.Handled = true;
        RaiseEvent(new RoutedEventArgs(CancelClickEvent, this));
    }
}
