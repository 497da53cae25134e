/*
 * One tab of the tabbed record list sidebar: the key the page switches on and the caption shown.
 */
namespace BRIVETIX.App.Models;

public sealed class TabbedRecordListTab
{
    public string Key { get; init; } = string.Empty;

    public string Title { get; init; } = string.Empty;
}
