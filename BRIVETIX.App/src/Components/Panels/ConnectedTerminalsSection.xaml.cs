/*
 * The printer settings' list of client computers connected to this main computer over the LAN,
 * with their count in the header and an empty state when there are none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Panels;

public partial class ConnectedTerminalsSection : UserControl
{
    public ConnectedTerminalsSection()
    {
        InitializeComponent();
        HeaderIcon.Source = new BitmapImage(new Uri("pack://application:,,," + PrinterSettingsPageTokens.SectionTerminalsIconPath));
        EmptyIcon.Source = new Uri(PrinterSettingsPageTokens.EmptyTerminalsIconPath, UriKind.Relative);
        SetClients(Array.Empty<string>());
    }

    public void SetClients(IReadOnlyCollection<string> clients)
    {
        var list = clients.OrderBy(c => c, StringComparer.CurrentCultureIgnoreCase).ToList();
        ClientList.ItemsSource = list;
        HeaderText.Text = $"Bağlı Terminaller ({list.Count})";
        ClientList.Visibility = list.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        EmptyState.Visibility = list.Count > 0 ? Visibility.Collapsed : Visibility.Visible;
    }
}
