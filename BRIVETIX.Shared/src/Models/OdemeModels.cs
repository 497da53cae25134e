/*
 * Declares the offer category codes with their display labels and a validity check. It also
 * declares the three watch states of a training video with their labels.
 */
using System.ComponentModel.DataAnnotations;

namespace BRIVETIX.Shared.Models;

public static class FirsatKategori
{
    public const string Finans   = "Finans";
    public const string Kargo    = "Kargo";
    public const string Yazilim  = "Yazilim";
    public const string Donanim  = "Donanim";
    public const string Egitim   = "Egitim";
    public const string Hizmet   = "Hizmet";
    /// <summary>Filtreleme listesinde göstermek için; DB'ye kaydedilmez.</summary>
    public const string SizeOzel = "SizeOzel";

    /// <summary>
    /// SizeOzel is left out, so IsKnown rejects it even though Labels has an entry for it.
    /// </summary>
    public static readonly IReadOnlyList<string> All =
        [Finans, Kargo, Yazilim, Donanim, Egitim, Hizmet];

    public static readonly IReadOnlyDictionary<string, string> Labels =
        new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [Finans]   = "Finans",
            [Kargo]    = "Kargo",
            [Yazilim]  = "Yazılım",
            [Donanim]  = "Donanım",
            [Egitim]   = "Eğitim",
            [Hizmet]   = "Hizmet",
            [SizeOzel] = "Size Özel"
        };

    /// <summary>
    /// Trims the value and ignores case, so " yazilim " is known. Null, empty or whitespace-only
    /// input is never known.
    /// </summary>
    public static bool IsKnown(string? value) =>
        !string.IsNullOrWhiteSpace(value) &&
        All.Contains(value.Trim(), StringComparer.OrdinalIgnoreCase);
}

public static class EgitimVideoIzlemeDurum
{
    public const byte Izlenmedi = 0;
    public const byte DevamEdiyor = 1;
    public const byte Tamamlandi = 2;

    /// <summary>
    /// Only 1 and 2 get their own labels. A 0 or any other byte, for example 7, falls to
    /// "İzlenmedi".
    /// </summary>
    public static string ToLabel(byte durum) => durum switch
    {
        Tamamlandi => "Tamamlandı",
        DevamEdiyor => "Devam ediyor",
        _ => "İzlenmedi"
    };
}
