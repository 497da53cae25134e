/*
 * The contract a page implements to supply a side menu with its title, entries, active key and
 * optional footer, and to receive the key of the selected entry.
 */
using System.Collections.Generic;
using System.Windows;

namespace BRIVETIX.App.Components.Navigation;

public interface IContextSideMenuPage
{
    string ContextMenuTitle { get; }

    IReadOnlyList<ContextSideMenuEntry> GetContextMenuEntries();

    string ActiveContextMenuKey { get; }

    void OnContextMenuItemSelected(string key);

    /// <summary>
    /// Yan menü toggle'ının altında gösterilecek opsiyonel footer (örn. yazıcı durumu).
    /// </summary>
    UIElement? CreateContextMenuFooter() => null;
}
