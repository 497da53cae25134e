/*
 * Page that hosts the free-label toolbar, record list and label card, with the page's behaviour
 * held in a controller that is built lazily on first load or on the first reload request.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

/// <summary>Serbest etiket sayfası.</summary>
public partial class FrmSerbestEtiketi : UserControl
{
    private FreeLabelEtiketPageController? _controller;

    public FrmSerbestEtiketi()
    {
        InitializeComponent();
        Loaded += (_, _) => EnsureInitialized();
    }

    private void EnsureInitialized()
    {
        // The ??= keeps a single controller even if Loaded fires again when the control is
        // re-added to the visual tree.
        _controller ??= new FreeLabelEtiketPageController(
            "serbest",
            TopToolbar,
            RecordList,
            LabelCard,
            this,
            () => Window.GetWindow(this),
            owner => FrmSerbestKaydetDialog.PromptName(owner));
        _controller.EnsureInitialized();
    }

    public Task ReloadTemplatesAsync(bool applyActive = false)
    {
        // Covers reloads that arrive before Loaded, so the null-forgiving access below always
        // finds a controller.
        EnsureInitialized();
        return _controller!.ReloadTemplatesAsync(applyActive);
    }
}
