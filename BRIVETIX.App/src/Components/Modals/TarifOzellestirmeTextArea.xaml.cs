/*
 * One titled, multi-line text box of the recipe customisation dialogs.
 */
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Modals;

public partial class TarifOzellestirmeTextArea : UserControl
{
    public TarifOzellestirmeTextArea()
    {
        InitializeComponent();
    }

    public string Title
    {
        get => TitleText.Text;
        set => TitleText.Text = value;
    }

    public string Text
    {
        get => InputBox.Text;
        set => InputBox.Text = value ?? string.Empty;
    }
}
