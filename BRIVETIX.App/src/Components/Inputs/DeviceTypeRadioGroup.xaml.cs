/*
 * Keeps three DeviceTypeRadioOption cards in step with one SelectedDeviceType value. A card click
 * raises that card's Selected event. Option_Selected maps the sender to a PrinterDeviceType and
 * sets the property. The change callback then pushes IsSelected to all three cards through
 * ApplySelection and raises DeviceTypeChanged. Setting the property from code or a binding takes
 * the same path, so the cards follow it either way.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Inputs;

/// <summary>
/// İstemci / Ana bilgisayar / Ağ yazıcısı yok seçimleri — kart yuvarlak radyo satırı.
/// </summary>
public partial class DeviceTypeRadioGroup : UserControl
{
    /// <summary>
    /// Defaults to MainComputer; WPF calls the change callback only when the value actually
    /// differs, so reassigning the current type raises no DeviceTypeChanged.
    /// </summary>
    public static readonly DependencyProperty SelectedDeviceTypeProperty =
        DependencyProperty.Register(
            nameof(SelectedDeviceType),
            typeof(PrinterDeviceType),
            typeof(DeviceTypeRadioGroup),
            new PropertyMetadata(PrinterDeviceType.MainComputer, OnSelectedDeviceTypeChanged));

    public static readonly RoutedEvent DeviceTypeChangedEvent = EventManager.RegisterRoutedEvent(
        nameof(DeviceTypeChanged),
        RoutingStrategy.Bubble,
        typeof(RoutedEventHandler),
        typeof(DeviceTypeRadioGroup));

    public PrinterDeviceType SelectedDeviceType
    {
        get => (PrinterDeviceType)GetValue(SelectedDeviceTypeProperty);
        set => SetValue(SelectedDeviceTypeProperty, value);
    }

    public event RoutedEventHandler DeviceTypeChanged
    {
        add => AddHandler(DeviceTypeChangedEvent, value);
        remove => RemoveHandler(DeviceTypeChangedEvent, value);
    }

    public DeviceTypeRadioGroup()
    {
        InitializeComponent();
        MainComputerOption.Selected += Option_Selected;
        ClientComputerOption.Selected += Option_Selected;
        NoNetworkOption.Selected += Option_Selected;
        // Needed because the default value fires no change callback, so without this call no card
        // would show as selected at start.
        ApplySelection();
    }

    private static void OnSelectedDeviceTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is DeviceTypeRadioGroup group)
        {
            group.ApplySelection();
            group.RaiseEvent(new RoutedEventArgs(DeviceTypeChangedEvent, group));
        }
    }

    private void Option_Selected(object sender, RoutedEventArgs e)
    {
        // Any sender other than the first two cards, even one that is not an option at all, maps
        // to NoNetworkPrinter.
        SelectedDeviceType = sender is DeviceTypeRadioOption option
            ? option == MainComputerOption
                ? PrinterDeviceType.MainComputer
                : option == ClientComputerOption
                    ? PrinterDeviceType.ClientComputer
                    : PrinterDeviceType.NoNetworkPrinter
            : PrinterDeviceType.NoNetworkPrinter;
    }

    private void ApplySelection()
    {
        MainComputerOption.IsSelected = SelectedDeviceType == PrinterDeviceType.MainComputer;
        ClientComputerOption.IsSelected = SelectedDeviceType == PrinterDeviceType.ClientComputer;
        NoNetworkOption.IsSelected = SelectedDeviceType == PrinterDeviceType.NoNetworkPrinter;
    }
}
