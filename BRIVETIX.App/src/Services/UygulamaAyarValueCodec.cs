/*
 * Turns stored setting strings into control values and back for the settings screen. A missing or
 * blank value resolves to the default of the setting's definition in UygulamaAyarCatalog. A select
 * keeps the position of its value in the definition's options (Secenekler); a setting defined
 * without options stores the position itself as a number, so both directions always agree.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Services;

public static partial class UygulamaAyarValueCodec
{
    public static string Resolve(string key, IReadOnlyDictionary<string, string?> values)
    {
        if (values.TryGetValue(key, out var value) && !string.IsNullOrWhiteSpace(value))
            return value.Trim();

        return UygulamaAyarCatalog.TryGet(key, out var tanim) && tanim is not null
            ? tanim.VarsayilanDeger ?? string.Empty
            : string.Empty;
    }

    public static bool ToBool(string key, IReadOnlyDictionary<string, string?> values)
    {
        var value = Resolve(key, values);
        return value == "1" || (bool.TryParse(value, out var b) && b);
    }

    public static int ToInt(string key, IReadOnlyDictionary<string, string?> values, int fallback) =>
        int.TryParse(Resolve(key, values), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : fallback;

    public static int ToSelectIndex(string key, IReadOnlyDictionary<string, string?> values) =>
        IndexOf(key, Resolve(key, values));

    /// <summary>
    /// Position of a stored value among the setting's options, or -1 when it is none of them.
    /// </summary>
    public static int IndexOf(string key, string? value)
    {
        var secenekler = Secenekler(key);
        if (secenekler.Count == 0)
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : -1;

        for (var i = 0; i < secenekler.Count; i++)
        {
            if (string.Equals(secenekler[i], value?.Trim(), System.StringComparison.OrdinalIgnoreCase))
                return i;
        }

        return -1;
    }

    public static string FromSelectIndex(string key, int index)
    {
        var secenekler = Secenekler(key);
        if (secenekler.Count == 0)
            return index.ToString(CultureInfo.InvariantCulture);

        return index >= 0 && index < secenekler.Count ? secenekler[index] : string.Empty;
    }

    public static string FromBool(bool value) => value ? "true" : "false";

    public static void Set(Dictionary<string, string?> target, string key, string? value) => target[key] = value;

    private static IReadOnlyList<string> Secenekler(string key) =>
        UygulamaAyarCatalog.TryGet(key, out var tanim) && tanim is not null
            ? UygulamaAyarCatalog.ParseSecenekler(tanim.Secenekler).Select(s => s.Value).ToList()
            : [];
}
