/*
 * Defines the sender and recipient role keys for shipping label bindings. IsAlici matches the
 * recipient key ignoring case, so "alici" gives true, while null or the sender key gives false.
 */
namespace BRIVETIX.App.Models.LabelDesign;

/// <summary>
/// Kargo tasariminda gonderici / alici rol anahtarlari.
/// </summary>
public static class LabelDesignGondericiAliciRoles
{
    /// <summary>Gonderici rol anahtari.</summary>
    public const string Gonderici = "Gonderici";

    /// <summary>Alici rol anahtari.</summary>
    public const string Alici = "Alici";

    public static bool IsAlici(string? bindingKey) =>
        string.Equals(bindingKey, Alici, StringComparison.OrdinalIgnoreCase);
}
