/*
 * Holds one crash report: an id that starts as an empty string rather than null, when it occurred,
 * and optional exception, message, stack-trace and version text.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// One crash report sent in a ClientCokmeRaporIngestRequest.
/// </summary>
public class ClientCokmeRaporDto
{
    public string ClientCrashId { get; set; } = string.Empty;
    public DateTime OccurredAtUtc { get; set; }
    public string? ExceptionType { get; set; }
    public string? Message { get; set; }
    public string? StackTrace { get; set; }
    public string? AppVersion { get; set; }
    public string? OsVersion { get; set; }
}
