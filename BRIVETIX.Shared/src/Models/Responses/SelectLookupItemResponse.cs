namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Seçim kutuları için (No, Ad) — Backoffice/iller, ilceler uçlarından dönen alan şekli.</summary>
public class SelectLookupItemResponse
{
    public int Id { get; set; }

    public string Text { get; set; } = string.Empty;
}
