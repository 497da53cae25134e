using System;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>İstemci çökme rapor listesi (POST JSON body).</summary>
public class IstemciCokmeRaporListeRequest
{
    public int Draw { get; set; }

    public int Start { get; set; }

    public int Length { get; set; } = 25;

    public string? Search { get; set; }

    public string? SortColumn { get; set; }

    public string? SortDirection { get; set; }

    public int? FirmaNo { get; set; }

    public int? IstemciNo { get; set; }

    /// <summary>Başlangıç (dahil, UTC).</summary>
    public DateTime? StartUtc { get; set; }

    /// <summary>Bitiş (dahil, UTC).</summary>
    public DateTime? EndUtc { get; set; }
}
