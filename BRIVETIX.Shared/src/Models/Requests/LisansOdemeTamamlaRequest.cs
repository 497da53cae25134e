/*
 * Completes a license payment for the given token. It carries four consent flags, and each stays
 * false unless the body sets it.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class LisansOdemeTamamlaRequest
{
    public string Token { get; set; } = string.Empty;

    public bool KvkkOnay { get; set; }
    public bool MesafeliSatisOnay { get; set; }
    public bool GizlilikOnay { get; set; }
    public bool OnBilgilendirmeOnay { get; set; }
}
