using System;

namespace BRIVETIX.Shared.Models.Messages;

/// <summary>
/// Firma düzeyindeki bir tablo güncellendiğinde istemciler yeniden çekmeli.
/// </summary>
public class ClientRaporOzetGuncellendiMessage
{
    public int       FirmaNo         { get; set; }
    public DateTime  UpdatedAtUtc    { get; set; }

    /// <summary>Değişikliği yapan istemci (varsa).</summary>
    public int?      SourceIstemciNo { get; set; }
}
