/*
 * Turns a left-button release anywhere on the card into a Click event. The transparent border
 * makes the whole area respond to the mouse.
 */
using System.Windows;
using System.Windows.Input;

namespace BRIVETIX.App.Components.Widgets
{
    /// <summary>Boş ilaç tablosunda gösterilen kart (tüm kart tıklanabilir).</summary>
    public partial class TarifEtiketiDrugAddEmptyState : System.Windows.Controls.UserControl
    {
        public event RoutedEventHandler Click;

        public TarifEtiketiDrugAddEmptyState()
        {
            InitializeComponent();
        }

        private void Root_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The args are new, with no routed event or source set, so handlers should use the
            // sender, which is this control.
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }
}
