/*
 * Holds a single nullable string, OdemeUrl, which is null until set.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientLisansSiparisOlusturResponse
{
    public string? OdemeUrl { get; set; }
}
