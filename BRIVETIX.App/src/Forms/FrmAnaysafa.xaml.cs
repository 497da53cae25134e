/*
 * Page control that only loads its XAML, an empty grid, and defines a load handler with an empty
 * body.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Forms
{
    public partial class FrmAnaysafa : UserControl
    {
        public FrmAnaysafa()
        {
            InitializeComponent();
        }

        private void FrmDashboard_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
