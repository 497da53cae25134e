/*
 * Hosts the help centre page that a context side menu drives. It supplies the menu title and three
 * entries, records the chosen key and switches between the about panel and a generic text panel.
 * OnContextMenuItemSelected is the only place that switches, and ShowAbout also goes through it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Navigation;
using BRIVETIX.App.Components.Panels;

namespace BRIVETIX.App.Forms;

/// <summary>Context sidebar merkezli icerik paneli — Uygulama Hakkinda aktif, Destek/Sozlesme yer tutucu.</summary>
public partial class FrmYardimMerkezi : UserControl, IContextSideMenuPage
{
    /// <summary>
    /// Starts as "about", which matches the about panel that the layout shows by default, so
    /// ActiveContextMenuKey and the visible panel agree before any selection.
    /// </summary>
    private string _activeKey = "about";

    public FrmYardimMerkezi()
    {
        InitializeComponent();
    }

    public string ContextMenuTitle => "YARDIM MERKEZİ";

    public string ActiveContextMenuKey => _activeKey;

    public IReadOnlyList<ContextSideMenuEntry> GetContextMenuEntries() =>
    [
        new()
        {
            Key = "destek",
            Title = "Destek Taleplerim",
            IconSource = "/Assets/Icons/Settings/about-settings.svg"
        },
        new()
        {
            Key = "sozlesmeler",
            Title = "Sözleşmeler",
            IconSource = "/Assets/Icons/Settings/about-settings.svg"
        },
        new()
        {
            Key = "about",
            Title = "Uygulama Hakkında",
            IconSource = "/Assets/Icons/Settings/about-settings.svg"
        }
    ];

    public void OnContextMenuItemSelected(string key)
    {
        _activeKey = key;
        // Every key other than "about" shows the generic panel. Only "destek" and "sozlesmeler"
        // set its texts, so any other key leaves the text it last held.
        var isAbout = key == "about";
        AboutPanel.Visibility = isAbout ? Visibility.Visible : Visibility.Collapsed;
        PlaceholderPanel.Visibility = isAbout ? Visibility.Collapsed : Visibility.Visible;

        if (key == "destek")
        {
            PlaceholderTitle.Text = "Destek Taleplerim";
            PlaceholderText.Text =
                "Destek talebi oluşturma ve liste ekranı bir sonraki fazda eklenecek. Panel tarafı hazır.";
        }
        else if (key == "sozlesmeler")
        {
            PlaceholderTitle.Text = "Sözleşmeler";
            PlaceholderText.Text =
                "Sözleşme onay ekranı bir sonraki fazda eklenecek. Panel tarafı hazır.";
        }
    }

    /// <summary>Geriye uyum — panel Yardım Merkezi sekmesiyle açıldığında.</summary>
    public void ShowAbout() => OnContextMenuItemSelected("about");
}
