/*
 * Home page control that only loads its XAML, which is an empty grid.
 */
using System.Windows.Controls;

namespace BRIVETIX.App.Forms
{
    public partial class FrmAnasayfa : UserControl
    {
        public FrmAnasayfa() => InitializeComponent();
    }
}
