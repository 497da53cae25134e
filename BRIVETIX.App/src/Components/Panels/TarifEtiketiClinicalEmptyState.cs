/*
 * Wraps a single refresh button and re-raises its Click as RefreshClick, with this control as
 * sender and the original routed arguments.
 */
using System.Windows;
using System.Windows.Controls;
namespace BRIVETIX.App.Components.Panels;

public partial class TarifEtiketiClinicalEmptyState : UserControl
{
    public event RoutedEventHandler? RefreshClick;

    public TarifEtiketiClinicalEmptyState()
    {
        InitializeComponent();
    }

    private void RefreshButton_Click(object sender, RoutedEventArgs e)
    {
        RefreshClick?.Invoke(this, e);
    }
}
