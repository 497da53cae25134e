/*
 * Maps controller names to the permission module used for list search checks, and reports which
 * controllers support a generic CRUD list. Tanimlama controllers share the Tanimlamalar module, a
 * few controllers are redirected to a plural module name, and all others use their own name. The
 * static constructor merges the Tanimlama set into CrudListControllers, so SupportsCrudList is
 * true for both groups.
 */
namespace BRIVETIX.Shared.Permissions;

public static class ListePermissionModuleResolver
{
    /// <summary>
    /// Ayrik ListeController olmadan Tanimlamalar.* listesi konfigure edilebilen controller'lar.
    /// </summary>
    private static readonly HashSet<string> TanimlamaControllers = new(StringComparer.OrdinalIgnoreCase)
    {
        "Atc",
        "CocuklardaKullanimTurTur",
        "DozajTur",
        "DozAsim",
        "DozUnutum",
        "EmzirenKullanimTur",
        "FarmasotikSekil",
        "GebelikKullanimTur",
        "Hazirlama",
        "IlacBesinEtkilesimi",
        "IlacFirma",
        "IlacIlacEtkilesimi",
        "IlacKesinlikleKullanilmama",
        "IlacKullanimAmac",
        "IlacKullanimSekil",
        "IlacSaklamaKosullari",
        "IlacUyariOnlem",
        "IlacYanEtki",
        "KullanimTur",
        "MakinaArac",
        "RafOmru",
        "ReceteTur",
        "UrunTur",
        "UygulamaYolu",
        "YaslilardaKullanimTur",
        "YeniDoganKullanimTur",
        "YetiskinlerdeKullanimTur",
    };

    /// <summary>Ayrik permission modulu olan / cok modullu CRUD listeleri.</summary>
    private static readonly HashSet<string> CrudListControllers = new(StringComparer.OrdinalIgnoreCase)
    {
        "Bayi",
        "Duyurular",
        "Reklamlar",
        "Ilac",
        "IlacFirmaTavsiye",
        "Bilgilendirme",
        "EgitimVideo",
        "Firma",
        "FirmaSube",
        "Istemci",
        "FirmaLisans",
        "LisansYenilemePaket",
        "UygulamaGuncelleme",
        "LisansSiparis",
        "Recete",
        "Emanet",
        "Firsat",
        "FirsatOrtak",
        "Firsatlar",
        "DestekTalep",
        "DestekTalepleri",
        "Sozlesme",
        "Sozlesmeler",
    };

    /// <summary>
    /// Aliases that share one module, e.g. FirsatOrtak and Firsat both resolve to Firsatlar.
    /// Entries that map a name to itself give the same result as the fallback.
    /// </summary>
    private static readonly Dictionary<string, string> ControllerModuleOverrides =
        new(StringComparer.OrdinalIgnoreCase)
        {
            ["Firsat"] = "Firsatlar",
            ["FirsatOrtak"] = "Firsatlar",
            ["Firsatlar"] = "Firsatlar",
            ["DestekTalep"] = "DestekTalepleri",
            ["DestekTalepleri"] = "DestekTalepleri",
            ["Sozlesme"] = "Sozlesmeler",
            ["Sozlesmeler"] = "Sozlesmeler",
        };

    /// <summary>
    /// Runs after the field initializers, so both sets already exist when the Tanimlama names are
    /// copied in.
    /// </summary>
    static ListePermissionModuleResolver()
    {
        foreach (var controller in TanimlamaControllers)
            CrudListControllers.Add(controller);
    }

    public static bool SupportsCrudList(string controller)
        => !string.IsNullOrWhiteSpace(controller) && CrudListControllers.Contains(controller);

    public static string GetPermissionModule(string controller)
    {
        // Blank names give an empty module string rather than throwing.
        if (string.IsNullOrWhiteSpace(controller))
            return "";

        // The Tanimlama check comes first, so a name in both the Tanimlama set and the overrides
        // would resolve to Tanimlamalar.
        if (TanimlamaControllers.Contains(controller))
            return "Tanimlamalar";

        return ControllerModuleOverrides.TryGetValue(controller, out var module) ? module : controller;
    }
}
