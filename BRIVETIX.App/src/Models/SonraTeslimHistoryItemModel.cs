/*
 * One history row of a deliver-later record (mirror of LocalSonraTeslimHistory) with its time
 * already formatted for display.
 */
namespace BRIVETIX.App.Models;

public sealed class SonraTeslimHistoryItemModel
{
    public string Title { get; set; } = string.Empty;

    public string TimestampText { get; set; } = string.Empty;

    public bool IsLatest { get; set; }
}
