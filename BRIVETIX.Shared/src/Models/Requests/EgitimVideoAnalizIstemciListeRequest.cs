/*
 * Holds the paged, per-client query for training video watch records. Every filter besides paging
 * is nullable, so a caller can omit any of them.
 */
namespace BRIVETIX.Shared.Models.Requests;

/// <summary> <para>Eğitim video izleme/analiz — istemci listesi (server-side, firmaya göre sınırlı).</para> <para>Training video watch/analysis — client list (server-side, firm-restricted).</para> </summary>
public class EgitimVideoAnalizIstemciListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }

    /// <summary>
    /// A body that omits Length gets 25 rows.
    /// </summary>
    public int Length { get; set; } = 25;
    public string? Search { get; set; }
    public int? FirmaNo { get; set; }
    public int? IstemciNo { get; set; }
    public int? EgitimVideoNo { get; set; }
    public byte? Durum { get; set; }
    public DateTime? BaslangicUtc { get; set; }
    public DateTime? BitisUtc { get; set; }
}
