/*
 * Holds only the int No, which is zero by default.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientReceteOzetResponse
{
    public int No { get; set; }
}
