/*
 * Shelf label page whose behaviour lives in a shared controller, created once and keyed by "raf",
 * that drives this page's toolbar, record list and label card.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

/// <summary>Raf etiketi sayfası.</summary>
public partial class FrmRafEtiketi : UserControl
{
    private FreeLabelEtiketPageController? _controller;

    public FrmRafEtiketi()
    {
        InitializeComponent();
        Loaded += (_, _) => EnsureInitialized();
    }

    private void EnsureInitialized()
    {
        // Created lazily on the first load or reload, whichever comes first. The owner window is
        // resolved through a lambda because the control may not be in a window yet.
        _controller ??= new FreeLabelEtiketPageController(
            "raf",
            TopToolbar,
            RecordList,
            LabelCard,
            this,
            () => Window.GetWindow(this),
            owner => FrmMajistralKaydetDialog.PromptName(owner, "Raf Etiket Kaydı"));

        _controller.EnsureInitialized();
    }

    public Task ReloadTemplatesAsync(bool applyActive = false)
    {
        EnsureInitialized();
        return _controller!.ReloadTemplatesAsync(applyActive);
    }
}
