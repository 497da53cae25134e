/*
 * Holds four nullable text fields, each null until set.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacKullanimBilgiResponse
{
    public string? KullanimTarif { get; set; }
    public string? UvhBilgi { get; set; }
    public string? Endikasyon { get; set; }
    public string? Uyari { get; set; }
}
