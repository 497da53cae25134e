namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// One named value (durations) of a report series in RaporFirmaOzetDocument.
/// </summary>
public class RaporNamedDoubleDto;
