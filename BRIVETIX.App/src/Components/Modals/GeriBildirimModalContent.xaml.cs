/*
 * Collects a wrong-drug-information report from six checkable categories and a free-text
 * description. It also exposes the results to the hosting code, which can check whether anything
 * was entered, build the request object, or list the checked category labels. A placeholder text
 * shows only while the description box is completely empty.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Components.Modals;

public partial class GeriBildirimModalContent : UserControl
{
    public GeriBildirimModalContent()
    {
        InitializeComponent();
        // TextChanged does not run for the initially empty box, so the placeholder is set visible
        // here.
        UpdatePlaceholderVisibility();
    }

    public string Description
    {
        get => DescriptionInput.Text ?? string.Empty;
        set
        {
            DescriptionInput.Text = value ?? string.Empty;
            // The placeholder is refreshed here as well, so it matches even when the assignment
            // leaves the text unchanged and TextChanged does not fire.
            UpdatePlaceholderVisibility();
        }
    }

    /// <summary>
    /// A description made only of whitespace does not count, so a form with nothing checked and "
    /// " typed returns false.
    /// </summary>
    public bool HasAnySelectionOrDescription()
    {
        return OptionAcTok.IsChecked ||
               OptionYemek.IsChecked ||
               OptionUvh.IsChecked ||
               OptionKullanimSekli.IsChecked ||
               OptionKullanimAmaci.IsChecked ||
               OptionIlacAdi.IsChecked ||
               !string.IsNullOrWhiteSpace(Description);
    }

    /// <summary>
    /// The description is trimmed, and each category becomes its own boolean flag alongside the
    /// passed key and barcode.
    /// </summary>
    public ClientIlacGeriBildirimRequest BuildRequest(string istemciAnahtar, string barkod) =>
        new()
        {
            IstemciAnahtar = istemciAnahtar,
            Barkod = barkod,
            Aciklama = Description.Trim(),
            AcTokYanlis = OptionAcTok.IsChecked,
            YemekEtkilesimiYanlis = OptionYemek.IsChecked,
            UvhYanlis = OptionUvh.IsChecked,
            KullanimSekliYanlis = OptionKullanimSekli.IsChecked,
            KullanimAmaciYanlis = OptionKullanimAmaci.IsChecked,
            IlacAdiYanlis = OptionIlacAdi.IsChecked
        };

    /// <summary>
    /// Labels are returned in the fixed order the options appear in the form, not in the order they
    /// were clicked.
    /// </summary>
    public IReadOnlyList<string> GetSelectedTypes()
    {
        var values = new List<string>();
        AddIfChecked(values, OptionAcTok);
        AddIfChecked(values, OptionYemek);
        AddIfChecked(values, OptionUvh);
        AddIfChecked(values, OptionKullanimSekli);
        AddIfChecked(values, OptionKullanimAmaci);
        AddIfChecked(values, OptionIlacAdi);
        return values;
    }

    private static void AddIfChecked(List<string> target, GeriBildirimTypeOption option)
    {
        if (option.IsChecked)
        {
            target.Add(option.Label);
        }
    }

    private void DescriptionInput_TextChanged(object sender, TextChangedEventArgs e)
    {
        UpdatePlaceholderVisibility();
    }

    private void UpdatePlaceholderVisibility()
    {
        // This uses IsNullOrEmpty, so typing only spaces still hides the placeholder even though
        // HasAnySelectionOrDescription ignores such text.
        DescriptionPlaceholder.Visibility = string.IsNullOrEmpty(DescriptionInput.Text)
            ? Visibility.Visible
            : Visibility.Collapsed;
    }
}
