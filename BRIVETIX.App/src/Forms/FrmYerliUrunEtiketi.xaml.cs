/*
 * Hosts the domestic-product label page and passes its toolbar, record list and label card to a
 * controller that does the work, including naming records through
 * FrmYerliUrunKaydetDialog.PromptName.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Forms;

/// <summary>Yerli Ürün etiketi — tarif/hasta bilgisi olmadan tek renkli sabit şablon.</summary>
public partial class FrmYerliUrunEtiketi : UserControl
{
    private FreeLabelEtiketPageController? _controller;

    public FrmYerliUrunEtiketi()
    {
        InitializeComponent();
        Loaded += (_, _) => EnsureInitialized();
    }

    private void EnsureInitialized()
    {
        // Created once, on the first Loaded event or the first template reload, whichever comes
        // first, and reused afterwards; the owner callback looks up the window at call time.
        _controller ??= new FreeLabelEtiketPageController(
            etiketTuru: "yerli-urun",
            toolbar: TopToolbar,
            recordList: RecordList,
            card: LabelCard,
            uiAnchor: this,
            getOwner: () => Window.GetWindow(this),
            promptNewName: FrmYerliUrunKaydetDialog.PromptName);

        _controller.EnsureInitialized();
    }

    /// <summary>Label Studio kaydı sonrası vitrin şablonlarını yenile.</summary>
    public Task ReloadTemplatesAsync(bool applyActive = false)
    {
        EnsureInitialized();
        return _controller!.ReloadTemplatesAsync(applyActive);
    }
}
