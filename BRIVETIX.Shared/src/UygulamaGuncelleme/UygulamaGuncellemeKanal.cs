/*
 * Maps free-form update channel, platform and architecture strings onto canonical values. Each
 * normalizer falls back to a default instead of rejecting the input.
 */
namespace BRIVETIX.Shared.UygulamaGuncelleme;

/// <summary>Desktop otomatik güncelleme release kanalı.</summary>
public static class UygulamaGuncellemeKanal
{
    public const string Prod = "Prod";
    public const string Insider = "Insider";

    /// <summary>
    /// Only "Insider", in any case, stays Insider. Null, empty and unknown values all become Prod,
    /// so use IsValid to tell a bad value from Prod.
    /// </summary>
    public static string Normalize(string? kanal)
    {
        return string.Equals(kanal, Insider, StringComparison.OrdinalIgnoreCase)
            ? Insider
            : Prod;
    }

    public static bool IsValid(string? kanal)
    {
        return string.Equals(kanal, Prod, StringComparison.OrdinalIgnoreCase)
            || string.Equals(kanal, Insider, StringComparison.OrdinalIgnoreCase);
    }
}

/// <summary>Desktop otomatik güncelleme dosya platformu.</summary>
public static class UygulamaGuncellemePlatform
{
    public const string Windows = "Windows";

    /// <summary>
    /// Only trims the value, with no case folding or check against Windows, so " windows " gives
    /// "windows". Null or blank gives Windows.
    /// </summary>
    public static string Normalize(string? platform)
    {
        return string.IsNullOrWhiteSpace(platform)
            ? Windows
            : platform.Trim();
    }
}

/// <summary>Desktop otomatik güncelleme dosya mimarisi.</summary>
public static class UygulamaGuncellemeArch
{
    public const string X64 = "x64";
    public const string Arm64 = "arm64";

    /// <summary>
    /// Only "arm64", in any case, maps to Arm64. Null and every other value default to x64.
    /// </summary>
    public static string Normalize(string? arch)
    {
        return string.Equals(arch, Arm64, StringComparison.OrdinalIgnoreCase)
            ? Arm64
            : X64;
    }
}
