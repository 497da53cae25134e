/*
 * A page that rearranges itself when the context side menu is expanded or collapsed.
 */
namespace BRIVETIX.App.Components.Navigation;

public interface IContextSideMenuCollapseAware
{
    void ApplyContextSideMenuExpandedState(bool isExpanded);
}
