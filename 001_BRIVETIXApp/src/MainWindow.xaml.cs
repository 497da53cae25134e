/*
 * Window class that only loads its XAML-defined content at construction.
 */
using BRIVETIX.App.Forms;

namespace BRIVETIX.App;

public partial class MainWindow : BaseForm
{
    public MainWindow()
    {
        InitializeComponent();
    }
}
