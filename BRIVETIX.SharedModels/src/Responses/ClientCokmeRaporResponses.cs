/*
 * Response shapes for crash reports. The list item holds the summary fields, and the detail view
 * repeats them and adds IstemciAnahtar, StackTrace and OsVersion. FirmaNo and IstemciNo are
 * nullable, so a report may have neither link.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class IstemciCokmeRaporListeItemResponse
{
    public int No { get; set; }
    public int? FirmaNo { get; set; }
    public string? FirmaAd { get; set; }
    public int? IstemciNo { get; set; }
    public string? IstemciAd { get; set; }
    public string ClientCrashId { get; set; } = string.Empty;
    /// <summary>
    /// OccurredAtUtc and ReceivedAtUtc are kept as separate values, so the two times can differ for
    /// one report.
    /// </summary>
    public DateTime OccurredAtUtc { get; set; }
    public DateTime ReceivedAtUtc { get; set; }
    public string? ExceptionType { get; set; }
    public string? Message { get; set; }
    public string? AppVersion { get; set; }
}

public class IstemciCokmeRaporDetayResponse
{
    public int No { get; set; }
    public int? FirmaNo { get; set; }
    public string? FirmaAd { get; set; }
    public int? IstemciNo { get; set; }
    public string? IstemciAd { get; set; }
    public string? IstemciAnahtar { get; set; }
    public string ClientCrashId { get; set; } = string.Empty;
    public DateTime OccurredAtUtc { get; set; }
    public DateTime ReceivedAtUtc { get; set; }
    public string? ExceptionType { get; set; }
    public string? Message { get; set; }
    public string? StackTrace { get; set; }
    public string? AppVersion { get; set; }
    public string? OsVersion { get; set; }
}
