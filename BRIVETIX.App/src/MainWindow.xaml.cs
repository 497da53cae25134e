/*
 * The main window (FrmMain): hosts MainSidebar, the ContextSideMenu and the page area. Each
 * sidebar key maps to one page, created on first use and kept; showing a page puts it in PageHost,
 * marks the key in the sidebar and fills the side menu from the page when it implements
 * IContextSideMenuPage, otherwise the menu is hidden. Keys without a page (opportunities, metrics,
 * ai, store) change nothing. The constructor also starts ApiConnectivityMonitor, hands the
 * notification badge refresh to AppContext, follows profile photo changes, and opens a
 * prescription captured while the app runs in the prescription label page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Navigation;
using BRIVETIX.App.Forms;
using BRIVETIX.App.Services;

namespace BRIVETIX.App;

public partial class FrmMain : BaseForm
{
    private const string YardimMerkeziKey = "yardim-merkezi";

    private readonly Dictionary<string, UserControl> _pages = new();

    public FrmMain()
    {
        InitializeComponent();

        Sidebar.NavItemClick += (_, key) => ShowPage(key);
        Sidebar.SettingsClick += (_, _) => ShowPage("settings");
        Sidebar.NotificationClick += (_, _) => ShowPage("notifications");
        Sidebar.AccountClick += (_, _) =>
        {
            // A page put back into PageHost reloads on Loaded; one already shown is reloaded here.
            var alreadyShown = PageHost.Content is FrmHesap;
            ShowPage("account");
            if (alreadyShown)
                _ = ((FrmHesap)PageHost.Content).ReloadAsync();
        };
        SideMenu.ItemClick += SideMenu_ItemClick;
        SideMenu.ExpandedChanged += (_, isExpanded) =>
            (PageHost.Content as IContextSideMenuCollapseAware)?.ApplyContextSideMenuExpandedState(isExpanded);

        AppContext.Current.RefreshNotificationBadgeAsync = RefreshNotificationBadgeAsync;
        ProfilFotoProvider.Current.Changed += (_, _) => Dispatcher.Invoke(() => Sidebar.RefreshProfileImage());
        AppContext.Current.ReceteCapture.PendingReceteChanged += (_, _) => Dispatcher.InvokeAsync(OpenPendingRecete);
        ApiConnectivityMonitor.Start();

        ShowPage("overview");
        Loaded += async (_, _) => await RefreshNotificationBadgeAsync();
    }

    /// <summary>Opens the help centre on the given side-menu entry (e.g. "destek").</summary>
    public void NavigateToYardimMerkezi(string key)
    {
        ShowPage(YardimMerkeziKey);
        var page = (FrmYardimMerkezi)PageHost.Content;
        page.OnContextMenuItemSelected(key);
        SideMenu.ActiveKey = page.ActiveContextMenuKey;
    }

    public void SetContextSideMenuExpanded(bool isExpanded)
    {
        SideMenu.IsExpanded = isExpanded;
    }

    private void ShowPage(string key)
    {
        var page = GetOrCreatePage(key);
        if (page == null)
            return;

        Sidebar.SetActiveKey(key);
        if (ReferenceEquals(PageHost.Content, page))
            return;

        PageHost.Content = page;
        if (page is IContextSideMenuPage menuPage)
        {
            SideMenu.Title = menuPage.ContextMenuTitle;
            SideMenu.Entries = menuPage.GetContextMenuEntries();
            SideMenu.ActiveKey = menuPage.ActiveContextMenuKey;
            SideMenu.FooterContent = menuPage.CreateContextMenuFooter();
            SideMenu.Visibility = Visibility.Visible;
            SideMenu.PlayEnterAnimation();
        }
        else
        {
            SideMenu.Visibility = Visibility.Collapsed;
        }

        (page as IContextSideMenuCollapseAware)?.ApplyContextSideMenuExpandedState(SideMenu.IsExpanded);
    }

    private UserControl? GetOrCreatePage(string key)
    {
        if (_pages.TryGetValue(key, out var existing))
            return existing;

        UserControl? page = key switch
        {
            "overview" => new FrmDashboard(),
            "tags" => new FrmEtiketler(),
            "settings" => new FrmAyar(),
            "account" => new FrmHesap(),
            "notifications" => new FrmBilgilendirme(),
            YardimMerkeziKey => new FrmYardimMerkezi(),
            _ => null
        };

        if (page != null)
            _pages[key] = page;
        return page;
    }

    private void SideMenu_ItemClick(object? sender, string key)
    {
        if (PageHost.Content is not IContextSideMenuPage page)
            return;

        page.OnContextMenuItemSelected(key);
        SideMenu.ActiveKey = page.ActiveContextMenuKey;
    }

    private async Task RefreshNotificationBadgeAsync()
    {
        var service = new BilgilendirmeService();
        await service.LoadAsync();
        Sidebar.SetNotificationCount(service.OkunmamisSayisi);
    }

    /// <summary>
    /// The prescription tab reloads through EnsureAktifVeyaSonReceteAsync, which takes
    /// PendingReceteNo first.
    /// </summary>
    private void OpenPendingRecete()
    {
        if (AppContext.Current.ReceteCapture.PendingReceteNo is not > 0)
            return;

        ShowPage("tags");
        var etiketler = (FrmEtiketler)PageHost.Content;
        etiketler.ShowTarifEtiketi();
        SideMenu.ActiveKey = etiketler.ActiveContextMenuKey;
    }
}
