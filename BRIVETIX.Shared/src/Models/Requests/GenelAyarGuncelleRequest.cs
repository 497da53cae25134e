/*
 * Sets the general setting chosen by No to a new value, which may be null.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class GenelAyarGuncelleRequest
{
    public int No { get; set; }
    public string? Deger { get; set; }
}
