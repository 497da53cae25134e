/*
 * Lists the firm numbers an offer is assigned to; the list starts empty.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class FirsatFirmaAtamaRequest
{
    public List<int> FirmaNolar { get; set; } = new();
}
