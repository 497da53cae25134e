/*
 * The notifications list's search box. Every edit hides or shows the placeholder and raises the
 * bubbling SearchTextChanged; ClearSearch empties the box, which raises it too.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

public partial class NotificationSearchInput : UserControl
{
    public static readonly RoutedEvent SearchTextChangedEvent = EventManager.RegisterRoutedEvent(
        nameof(SearchTextChanged),
        RoutingStrategy.Bubble,
        typeof(RoutedEventHandler),
        typeof(NotificationSearchInput));

    public NotificationSearchInput()
    {
        InitializeComponent();
    }

    public event RoutedEventHandler SearchTextChanged
    {
        add => AddHandler(SearchTextChangedEvent, value);
        remove => RemoveHandler(SearchTextChangedEvent, value);
    }

    public string SearchText => InputBox.Text ?? string.Empty;

    public void ClearSearch()
    {
        InputBox.Text = string.Empty;
    }

    private void InputBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        PlaceholderText.Visibility = string.IsNullOrEmpty(InputBox.Text) ? Visibility.Visible : Visibility.Collapsed;
        // The TextBox's own TextChanged is a different routed event, so this one is raised apart.
        e.Handled = true;
        RaiseEvent(new RoutedEventArgs(SearchTextChangedEvent, this));
    }
}
