/*
 * One row of the tabbed record list sidebar. Tag carries the caller's own record, IsSelected marks
 * the open row and IsChecked the rows ticked for bulk actions.
 */
namespace BRIVETIX.App.Models;

public sealed class TabbedRecordListItem
{
    public string Id { get; set; } = string.Empty;

    public string Title { get; set; } = string.Empty;

    public string Subtitle { get; set; } = string.Empty;

    public object? Tag { get; set; }

    public bool IsSelected { get; set; }

    public bool IsChecked { get; set; }
}
