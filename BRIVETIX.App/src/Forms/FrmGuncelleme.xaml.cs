/*
 * Code-behind that only loads the control's XAML layout and adds no state, events or behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Forms
{
    /// <summary>
    /// Interaction logic for FrmGuncelleme.xaml
    /// </summary>
    public partial class FrmGuncelleme : UserControl
    {
        public FrmGuncelleme()
        {
            InitializeComponent();
        }
    }
}
