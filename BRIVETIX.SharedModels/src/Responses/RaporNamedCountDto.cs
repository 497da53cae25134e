namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// One named count of a report series in RaporFirmaOzetDocument.
/// </summary>
public class RaporNamedCountDto;
