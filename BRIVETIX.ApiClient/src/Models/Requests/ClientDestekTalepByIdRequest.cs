/*
 * Carries one int, DestekTalepNo, which stays zero unless a caller sets it.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientDestekTalepByIdRequest
{
    public int DestekTalepNo { get; set; }
}
