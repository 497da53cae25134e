namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// One crash report sent in a ClientCokmeRaporIngestRequest.
/// </summary>
public class ClientCokmeRaporDto;
