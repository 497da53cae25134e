/*
 * Compounded (majistral) label page whose behaviour lives in a shared controller, created once and keyed by "majistral",
 * that drives this page's toolbar, record list and label card.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

/// <summary>Majistral etiketi sayfası.</summary>
public partial class FrmMajistralEtiketi : UserControl
{
    private FreeLabelEtiketPageController? _controller;

    public FrmMajistralEtiketi()
    {
        InitializeComponent();
        Loaded += (_, _) => EnsureInitialized();
    }

    private void EnsureInitialized()
    {
        _controller ??= new FreeLabelEtiketPageController(
            "majistral",
            TopToolbar,
            RecordList,
            LabelCard,
            this,
            () => Window.GetWindow(this),
            owner => FrmMajistralKaydetDialog.PromptName(owner, "Majistral Etiket Kaydı"));

        _controller.EnsureInitialized();
    }

    public Task ReloadTemplatesAsync(bool applyActive = false)
    {
        EnsureInitialized();
        return _controller!.ReloadTemplatesAsync(applyActive);
    }
}
