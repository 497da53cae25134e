/*
 * Exposes fixed relative URIs for the SVG icons of the recipe-label customisation dialog, each
 * built once during static initialisation by joining one shared folder path with a file name.
 */
namespace BRIVETIX.App.Constants;

/// <summary>Kendi Tarif Etiketimi modalı — Figma SVG (Labels/TarifEtiketi/KendiTarifimModal/*.svg).</summary>
public static class TarifOzellestirmeModalIcons
{
    private const string Root = "/Assets/Icons/Labels/TarifEtiketi/KendiTarifimModal/";

    /// <summary>
    /// Root already ends with a slash, so the file name is appended directly; a file name that
    /// began with a slash would produce a double slash.
    /// </summary>
    private static Uri Icon(string fileName) =>
        new(Root + fileName, UriKind.Relative);

    public static readonly Uri RadioDot = Icon("9216081eb498c3d60e90d16ae9be59d775fd6e07.svg");
    public static readonly Uri Warning = Icon("e26e972c90f9bac39f8f362b89dd6cc8b9144315.svg");
    public static readonly Uri PersonalRecipe = Icon("3fba0dfe4832027ba95e992798e3914447c50f03.svg");
    public static readonly Uri Drug = Icon("c50f27cc7f7b4045505513b0c725b50a29e62162.svg");
}
