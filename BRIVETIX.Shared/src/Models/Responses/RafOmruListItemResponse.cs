namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Raf Ömrü — Backoffice/raf-omru liste satırı.</summary>
public class RafOmruListItemResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
}
