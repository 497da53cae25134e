/*
 * OdenecekTutar, IndirimOrani and ListeFiyat are independent decimals, and nothing here computes
 * one from another. Ozellikler starts as an empty list.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientLisansYenilemePaketItemResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public string? KisaAciklama { get; set; }
    public List<string> Ozellikler { get; set; } = new();
    public decimal OdenecekTutar { get; set; }
    public decimal IndirimOrani { get; set; }
    public decimal ListeFiyat { get; set; }
    public int UzatmaGun { get; set; }
}
