/*
 * Cargo label page whose behaviour lives in a shared controller, created once and keyed by "kargo",
 * that drives this page's toolbar, record list and label card.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

/// <summary>Kargo etiketi sayfası.</summary>
public partial class FrmKargoEtiketi : UserControl
{
    private FreeLabelEtiketPageController? _controller;

    public FrmKargoEtiketi()
    {
        InitializeComponent();
        Loaded += (_, _) => EnsureInitialized();
    }

    private void EnsureInitialized()
    {
        _controller ??= new FreeLabelEtiketPageController(
            "kargo",
            TopToolbar,
            RecordList,
            LabelCard,
            this,
            () => Window.GetWindow(this),
            owner => FrmMajistralKaydetDialog.PromptName(owner, "Kargo Etiket Kaydı"));

        _controller.EnsureInitialized();
    }

    public Task ReloadTemplatesAsync(bool applyActive = false)
    {
        EnsureInitialized();
        return _controller!.ReloadTemplatesAsync(applyActive);
    }
}
