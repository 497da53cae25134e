/*
 * Shows the drug information of one barcode in the shared modal shell, sized to cover its owner.
 * The content first shows the given title and form with loading texts; once the window has
 * loaded, the information is fetched in the language chosen on the label screen and handed to the
 * content, or the server message or exception text is shown in its place. The close mark and
 * dismissal close the window. ResolveLanguageFromVisual finds that language from any element
 * inside the prescription label editor, falling back to Turkish elsewhere.
 */
using System.Windows;
using System.Windows.Media;
using BRIVETIX.App.Components.Modals;
using BRIVETIX.App.Components.Widgets;
using BRIVETIX.App.Helpers;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Forms;

public partial class FrmIlacBilgilendirmeDialog : Window
{
    private readonly IlacBilgilendirmeModalContent _content = new();

    private FrmIlacBilgilendirmeDialog(string drugTitle, string? drugForm)
    {
        InitializeComponent();
        BrivetixAppModalDismissBehavior.Attach(this, ModalShell, Close);

        ModalShell.ShellWidth = 1040;
        ModalShell.Title = "İlaç Bilgilendirme";
        ModalShell.Subtitle = string.IsNullOrWhiteSpace(drugTitle) ? "—" : drugTitle;
        ModalShell.Body = _content;
        ModalShell.ShowFooter = false;
        ModalShell.CloseClick += (_, _) => Close();

        _content.ApplyDrug(drugTitle, drugForm);
        _content.ApplyLoading();
    }

    public static void Show(Window? owner, string barkod, string drugTitle, string? drugForm, int dil, string dilKodu)
    {
        var dialog = new FrmIlacBilgilendirmeDialog(drugTitle, drugForm)
        {
            Owner = owner,
            Width = owner is { ActualWidth: > 0 } ? owner.ActualWidth : SystemParameters.PrimaryScreenWidth,
            Height = owner is { ActualHeight: > 0 } ? owner.ActualHeight : SystemParameters.PrimaryScreenHeight,
        };
        dialog.Loaded += async (_, _) => await dialog.LoadAsync(barkod, dil, dilKodu);
        dialog.ShowDialog();
    }

    /// <summary>
    /// Walks up to the prescription label editor and resolves its selected language; with no
    /// editor above, index -1 falls back to TR.
    /// </summary>
    public static (int Dil, string DilKodu) ResolveLanguageFromVisual(DependencyObject source)
    {
        var index = -1;
        for (DependencyObject? current = source; current != null; current = VisualTreeHelper.GetParent(current))
        {
            if (current is TarifEtiketiEditorPanel editor)
            {
                index = editor.SelectedLanguageIndex;
                break;
            }
        }

        var (kod, prefix, _) = TarifEtiketiDilHelper.Resolve(index);
        return (kod, prefix);
    }

    private async Task LoadAsync(string barkod, int dil, string dilKodu)
    {
        try
        {
            var response = await AppContext.Current.Api.GetClientIlacBilgilendirmeAsync(
                new ClientIlacBilgilendirmeRequest
                {
                    IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                    Barkod = barkod,
                    Dil = dil,
                    DilKodu = dilKodu,
                });

            if (response.Success && response.Data != null)
                _content.ApplyData(response.Data);
            else
                _content.ApplyError(response.Message);
        }
        catch (Exception ex)
        {
            _content.ApplyError(ex.Message);
        }
    }
}
