/*
 * One entry of ClientEmanetVerRequest.Ilaclar, made of three nullable strings.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientEmanetIlacItemRequest
{
    public string? IlacAd { get; set; }
    public string? IlacForm { get; set; }
    public string? Barkod { get; set; }
}
