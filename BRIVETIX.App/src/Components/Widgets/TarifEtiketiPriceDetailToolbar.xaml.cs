/*
 * A header strip that re-raises its chevron and reset clicks as ChevronClick and ResetClick, with
 * itself as sender. Its checkbox has no handler here.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class TarifEtiketiPriceDetailToolbar : UserControl
    {
        public event RoutedEventHandler? ChevronClick;
        public event RoutedEventHandler? ResetClick;

        public TarifEtiketiPriceDetailToolbar()
        {
            InitializeComponent();
        }

        private void ChevronButton_Click(object sender, RoutedEventArgs e)
        {
            ChevronClick?.Invoke(this, e);
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            ResetClick?.Invoke(this, e);
        }
    }
}
