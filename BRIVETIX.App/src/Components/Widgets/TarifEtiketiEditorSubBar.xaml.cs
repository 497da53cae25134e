/*
 * Holds the language selector and two Border-based buttons, and turns their input into the events
 * the editor panel listens for. SelectedLanguageIndex and LanguageSelector.SelectedIndex are kept
 * equal in both directions, with an equality check so that a change coming from either side is
 * written only once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiEditorSubBar : UserControl
{
    public static readonly DependencyProperty SelectedLanguageIndexProperty =
        DependencyProperty.Register(
            nameof(SelectedLanguageIndex),
            typeof(int),
            typeof(TarifEtiketiEditorSubBar),
            new FrameworkPropertyMetadata(
                0,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnSelectedLanguageIndexChanged));

    public TarifEtiketiEditorSubBar()
    {
        InitializeComponent();
        // Both button hosts are plain Borders, so hover feedback is attached here and clicks come
        // from MouseLeftButtonUp.
        Components.Buttons.LabelToolbarHoverHelper.Attach(AddDrugButtonHost);
        Components.Buttons.LabelToolbarHoverHelper.Attach(ShowPriceLabelButtonHost);
    }

    public event RoutedEventHandler? AddDrugClick;

    public event RoutedEventHandler? LanguageSelectionChanged;

    public event RoutedEventHandler? ShowPriceLabelClick;

    public int SelectedLanguageIndex
    {
        get => (int)GetValue(SelectedLanguageIndexProperty);
        set => SetValue(SelectedLanguageIndexProperty, value);
    }

    public void SetShowPriceLabelButtonVisible(bool isVisible)
    {
        ShowPriceLabelButtonHost.Visibility =
            isVisible ? Visibility.Visible : Visibility.Collapsed;
    }

    public void SetLanguageSelectorEnabled(bool isEnabled)
    {
        LanguageSelector.IsEnabled = isEnabled;
    }

    private static void OnSelectedLanguageIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Writing only when the values differ means that a selection made in the selector itself
        // is not written back to it.
        if (d is TarifEtiketiEditorSubBar subBar && subBar.LanguageSelector.SelectedIndex != (int)e.NewValue)
        {
            subBar.LanguageSelector.SelectedIndex = (int)e.NewValue;
        }
    }

    private void LanguageSelector_SelectionChanged(object sender, RoutedEventArgs e)
    {
        // Updated before the event is raised, so listeners, including the panel, read the new
        // index from this property.
        SelectedLanguageIndex = LanguageSelector.SelectedIndex;
        LanguageSelectionChanged?.Invoke(this, e);
    }

    private void AddDrugButtonHost_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // A new, empty RoutedEventArgs replaces the mouse arguments, so handlers receive no button
        // or position information.
        AddDrugClick?.Invoke(this, new RoutedEventArgs());
    }

    private void ShowPriceLabelButtonHost_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        ShowPriceLabelClick?.Invoke(this, new RoutedEventArgs());
    }
}
