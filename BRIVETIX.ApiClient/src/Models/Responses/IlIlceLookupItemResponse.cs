namespace BRIVETIX.Shared.Models.Responses;

public class IlIlceLookupItemResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
}
