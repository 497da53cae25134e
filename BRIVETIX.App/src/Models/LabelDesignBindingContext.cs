/*
 * Holds the optional data sources read when label fields are filled; all values are set at
 * construction, and any source may be null.
 */
using BRIVETIX.App.Models;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Models;

/// <summary>Etiket tasariminda secilen tarif etiket alanlarini cozmek icin.</summary>
public sealed class LabelDesignBindingContext
{
    public ClientHesapResponse? Hesap { get; init; }
    public TarifEtiketiLabelModel? Tarif { get; init; }
    public TarifEtiketiPriceDetailModel? Price { get; init; }
    public EmanetEtiketLabelModel? Emanet { get; init; }
    public SonraTeslimEtiketLabelModel? SonraTeslim { get; init; }

    public string? EtiketteTelefonOverride { get; init; }

    /// <summary>
    /// Both display flags default to true, so they stay on unless set to false at construction.
    /// </summary>
    public bool ShowEczaneAdi { get; init; } = true;

    public bool ShowEczaneTelefon { get; init; } = true;
}
