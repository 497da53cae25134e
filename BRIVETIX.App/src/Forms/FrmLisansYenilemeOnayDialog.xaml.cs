/*
 * Shows a modal dialog that lets the user pick one renewal package. The static Show fills the firm
 * label, renders one clickable card per package in number order and blocks until the user confirms
 * or cancels. The selection lives in _selectedPaketNo: binding sets it to the first package, and
 * each card click updates it. Each card's Tag holds its package number, so SelectPaket can restyle
 * every card by matching that number. The caller always gets the last selected number back, even
 * after a cancel.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Helpers;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Forms;

public partial class FrmLisansYenilemeOnayDialog : Window
{
    private readonly List<ClientLisansYenilemePaketItemResponse> _paketler = [];
    /// <summary>
    /// Stays 0 when no package was bound, and ConfirmButton_Click refuses values at or below zero.
    /// </summary>
    private int _selectedPaketNo;

    private FrmLisansYenilemeOnayDialog()
    {
        InitializeComponent();
        OverlayDialogWindowHelper.Attach(this);
    }

    public static (bool Confirmed, int PaketNo) Show(
        Window owner,
        string firmaAd,
        IReadOnlyList<ClientLisansYenilemePaketItemResponse> paketler)
    {
        var dlg = new FrmLisansYenilemeOnayDialog { Owner = owner };
        dlg.FirmaText.Text = string.IsNullOrWhiteSpace(firmaAd) ? "—" : firmaAd;
        dlg.BindPaketler(paketler);

        // ShowDialog returns a nullable bool, so only an explicit true counts as confirmation.
        var result = dlg.ShowDialog() == true;
        return (result, dlg._selectedPaketNo);
    }

    private void BindPaketler(IReadOnlyList<ClientLisansYenilemePaketItemResponse> paketler)
    {
        _paketler.Clear();
        // Sorting by No makes the lowest-numbered package the first card and the default
        // selection; packages with equal numbers keep their input order because OrderBy is stable.
        _paketler.AddRange(paketler.OrderBy(x => x.No));

        PaketListPanel.Children.Clear();

        if (_paketler.Count == 0)
        {
            PaketListPanel.Children.Add(new TextBlock
            {
                Text = "Aktif lisans paketi bulunamadı.",
                Foreground = new SolidColorBrush(Color.FromRgb(100, 116, 139)),
                FontFamily = new FontFamily("Inter"),
                FontSize = 14,
                TextWrapping = TextWrapping.Wrap,
            });
            // With no packages there is nothing to select, so confirming is blocked and the dialog
            // can only be cancelled.
            ConfirmButton.IsEnabled = false;
            return;
        }

        // This must run before the cards are built, because BuildPaketCard reads _selectedPaketNo
        // to choose the initial border colour.
        _selectedPaketNo = _paketler[0].No;

        foreach (var paket in _paketler)
        {
            PaketListPanel.Children.Add(BuildPaketCard(paket));
        }
    }

    private Border BuildPaketCard(ClientLisansYenilemePaketItemResponse paket)
    {
        // Tag carries the package number as a boxed int, and SelectPaket compares it to find the
        // chosen card.
        var card = new Border
        {
            Margin = new Thickness(0, 0, 0, 12),
            Padding = new Thickness(16),
            CornerRadius = new CornerRadius(12),
            BorderThickness = new Thickness(1),
            Background = new SolidColorBrush(Color.FromRgb(248, 250, 252)),
            BorderBrush = new SolidColorBrush(paket.No == _selectedPaketNo
                ? Color.FromRgb(0, 72, 206)
                : Color.FromRgb(226, 232, 240)),
            Cursor = System.Windows.Input.Cursors.Hand,
            Tag = paket.No,
        };

        // The lambda captures this card's own paket, so each card selects its own number.
        card.MouseLeftButtonUp += (_, _) => SelectPaket(paket.No);

        var stack = new StackPanel();
        stack.Children.Add(new TextBlock
        {
            Text = paket.Ad,
            FontFamily = new FontFamily("Inter"),
            FontSize = 16,
            FontWeight = FontWeights.SemiBold,
            Foreground = new SolidColorBrush(Color.FromRgb(25, 28, 30)),
        });

        if (!string.IsNullOrWhiteSpace(paket.KisaAciklama))
        {
            stack.Children.Add(new TextBlock
            {
                Text = paket.KisaAciklama,
                Margin = new Thickness(0, 4, 0, 0),
                FontFamily = new FontFamily("Inter"),
                FontSize = 13,
                Foreground = new SolidColorBrush(Color.FromRgb(100, 116, 139)),
                TextWrapping = TextWrapping.Wrap,
            });
        }

        foreach (var oz in paket.Ozellikler)
        {
            stack.Children.Add(new TextBlock
            {
                Text = "• " + oz,
                Margin = new Thickness(0, 6, 0, 0),
                FontFamily = new FontFamily("Inter"),
                FontSize = 13,
                Foreground = new SolidColorBrush(Color.FromRgb(51, 65, 85)),
                TextWrapping = TextWrapping.Wrap,
            });
        }

        // The amount uses Turkish formatting, so 1234.5 is shown as "1.234,50 TL".
        stack.Children.Add(new TextBlock
        {
            Text = paket.OdenecekTutar.ToString("N2", CultureInfo.GetCultureInfo("tr-TR")) + " TL",
            Margin = new Thickness(0, 12, 0, 0),
            FontFamily = new FontFamily("Inter"),
            FontSize = 20,
            FontWeight = FontWeights.Bold,
            Foreground = new SolidColorBrush(Color.FromRgb(0, 72, 206)),
        });

        // The discount line appears only for a positive rate. The ":0" format rounds the rate to a
        // whole number (15.4 becomes "%15"), and the list price is formatted with the current
        // culture, not tr-TR.
        if (paket.IndirimOrani > 0)
        {
            stack.Children.Add(new TextBlock
            {
                Text = $"%{paket.IndirimOrani:0} erken yenileme indirimi (liste: {paket.ListeFiyat:N2} TL)",
                Margin = new Thickness(0, 6, 0, 0),
                FontFamily = new FontFamily("Inter"),
                FontSize = 12,
                Foreground = new SolidColorBrush(Color.FromRgb(0, 72, 206)),
                TextWrapping = TextWrapping.Wrap,
            });
        }

        stack.Children.Add(new TextBlock
        {
            Text = $"{paket.UzatmaGun} gün lisans uzatma",
            Margin = new Thickness(0, 6, 0, 0),
            FontFamily = new FontFamily("Inter"),
            FontSize = 12,
            Foreground = new SolidColorBrush(Color.FromRgb(100, 116, 139)),
        });

        card.Child = stack;
        return card;
    }

    private void SelectPaket(int paketNo)
    {
        _selectedPaketNo = paketNo;

        // OfType<Border> skips anything that is not a card, and every card is repainted so that
        // exactly one stays highlighted.
        foreach (var child in PaketListPanel.Children.OfType<Border>())
        {
            // A card whose Tag is missing or not an int counts as unselected.
            var isSelected = child.Tag is int n && n == paketNo;
            child.BorderBrush = new SolidColorBrush(isSelected
                ? Color.FromRgb(0, 72, 206)
                : Color.FromRgb(226, 232, 240));
            child.Background = new SolidColorBrush(isSelected
                ? Color.FromRgb(238, 244, 255)
                : Color.FromRgb(248, 250, 252));
        }
    }

    private void ConfirmButton_Click(object sender, RoutedEventArgs e)
    {
        if (_selectedPaketNo <= 0) return;
        DialogResult = true;
        Close();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }
}
