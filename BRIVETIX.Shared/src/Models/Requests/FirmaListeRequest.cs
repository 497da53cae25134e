/*
 * Carries the firm list query in a flat shape with FilterX fields, and ToFilters regroups it into
 * FirmaListeFilters so callers can test which filters are set. HasAdvanced covers only the field
 * filters and the date range, while HasAny also counts the search text and a quick filter other
 * than the all-records value.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class FirmaListeFilters
{
    public string? Search { get; set; }
    public string? QuickFilter { get; set; }
    public string? Ad { get; set; }
    public string? KisiAd { get; set; }
    public string? KisiSoyad { get; set; }
    public string? CepTelefon { get; set; }
    public string? Il { get; set; }
    public string? Ilce { get; set; }
    public string? Adres { get; set; }
    public DateTime? TarihFrom { get; set; }
    public DateTime? TarihTo { get; set; }

    /// <summary>
    /// Strings that are null or whitespace-only count as unset, so Il = " " gives false. Either
    /// date bound set on its own is enough to make the result true.
    /// </summary>
    public bool HasAdvanced =>
        !string.IsNullOrWhiteSpace(Ad)
        || !string.IsNullOrWhiteSpace(KisiAd)
        || !string.IsNullOrWhiteSpace(KisiSoyad)
        || !string.IsNullOrWhiteSpace(CepTelefon)
        || !string.IsNullOrWhiteSpace(Il)
        || !string.IsNullOrWhiteSpace(Ilce)
        || !string.IsNullOrWhiteSpace(Adres)
        || TarihFrom.HasValue
        || TarihTo.HasValue;

    /// <summary>
    /// A quick filter counts only when it differs from Tumu, compared ignoring case. For example,
    /// QuickFilter set to Tumu in any letter case, with nothing else set, gives false.
    /// </summary>
    public bool HasAny =>
        !string.IsNullOrWhiteSpace(Search)
        || (!string.IsNullOrWhiteSpace(QuickFilter)
            && !string.Equals(QuickFilter, BRIVETIX.Shared.Constants.BrivetixConstants.QuickFilterValues.Tumu, StringComparison.OrdinalIgnoreCase))
        || HasAdvanced;
}

public class FirmaListeRequest
{
    public int Draw { get; set; }
    public int Start { get; set; }
    /// <summary>
    /// Unlike most list requests here, Length has no default, so a body that omits it leaves 0.
    /// </summary>
    public int Length { get; set; }
    public string? Search { get; set; }
    public string? SortColumn { get; set; }
    public string? SortDirection { get; set; }

    public string? FilterQuick { get; set; }
    public string? FilterAd { get; set; }
    public string? FilterKisiAd { get; set; }
    public string? FilterKisiSoyad { get; set; }
    public string? FilterCepTelefon { get; set; }
    public string? FilterIl { get; set; }
    public string? FilterIlce { get; set; }
    public string? FilterAdres { get; set; }
    public DateTime? FilterTarihFrom { get; set; }
    public DateTime? FilterTarihTo { get; set; }

    /// <summary>
    /// Builds a new FirmaListeFilters on every call. The request's Search maps to Search and
    /// FilterQuick to QuickFilter, and each other FilterX field maps to the field with the same
    /// name minus the prefix.
    /// </summary>
    public FirmaListeFilters ToFilters() => new()
    {
        Search = Search,
        QuickFilter = FilterQuick,
        Ad = FilterAd,
        KisiAd = FilterKisiAd,
        KisiSoyad = FilterKisiSoyad,
        CepTelefon = FilterCepTelefon,
        Il = FilterIl,
        Ilce = FilterIlce,
        Adres = FilterAdres,
        TarihFrom = FilterTarihFrom,
        TarihTo = FilterTarihTo
    };
}
