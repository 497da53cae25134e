/*
 * Turns HTML-encoded text into plain text. Each pass runs WebUtility.HtmlDecode, then the two
 * fixed replacement tables, then any leftover decimal entity, and Decode repeats passes until the
 * text stops changing.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace BRIVETIX.Shared.Text;

public static class HtmlEntityTurkceDecoder
{
    private static readonly (string Num, string Ch)[] NumericMap =
    [
        ("&#304;", "\u0130"), ("&#350;", "\u015E"), ("&#287;", "\u011F"), ("&#220;", "\u00DC"),
        ("&#214;", "\u00D6"), ("&#199;", "\u00C7"), ("&#305;", "\u0131"), ("&#351;", "\u015F"),
        ("&#246;", "\u00F6"), ("&#252;", "\u00FC"), ("&#286;", "\u011E"), ("&#231;", "\u00E7"),
        ("&#IDG;", "\u00F6"), ("&#350;", "\u015E"),
    ];

    private static readonly (string Name, string Ch)[] NamedMap =
    [
        ("&Icirc;", "\u0130"), ("&Ccedil;", "\u00C7"), ("&ccedil;", "\u00E7"), ("&Ouml;", "\u00D6"),
        ("&ouml;", "\u00F6"), ("&Aelig;", "\u00FC"), ("&aelig;", "\u011F"), ("&Auml;", "\u00D6"),
        ("&auml;", "\u00F6"), ("&Uuml;", "\u00DC"), ("&uuml;", "\u00FC"),
    ];

    /// <summary>
    /// Null comes back as null and empty as empty. At most three passes run, peeling one level of
    /// encoding each: "&amp;amp;amp;#304;" first becomes "&amp;amp;#304;", and the second pass
    /// decodes it to "&amp;#304;", which NumericMap then replaces.
    /// </summary>
    public static string Decode(string? value)
    {
        if (string.IsNullOrEmpty(value))
            return value!;

        var prev = value;
        for (var i = 0; i < 3; i++)
        {
            var next = DecodeOnce(prev);
            if (string.Equals(next, prev, StringComparison.Ordinal))
                break;
            prev = next;
        }

        return prev;
    }

    private static string DecodeOnce(string s)
    {
        var t = WebUtility.HtmlDecode(s) ?? s;
        // The tables run after HtmlDecode, so they only act on entity text that HtmlDecode left in
        // place.
        foreach (var (name, ch) in NamedMap)
            t = t.Replace(name, ch, StringComparison.Ordinal);

        foreach (var (num, ch) in NumericMap)
            t = t.Replace(num, ch, StringComparison.OrdinalIgnoreCase);

        // Catches decimal entities absent from NumericMap; a number that fails to parse as int,
        // exceeds 0x10FFFF or names a surrogate stays as written, and hexadecimal forms are not
        // matched.
        t = Regex.Replace(
            t,
            @"&#(\d+);",
            m =>
            {
                if (int.TryParse(m.Groups[1].Value, out var code) && code is >= 0 and <= 0x10FFFF and not (>= 0xD800 and <= 0xDFFF))
                    return char.ConvertFromUtf32(code);
                return m.Value;
            });

        // Non-breaking spaces, including those HtmlDecode makes from &nbsp;, become ordinary
        // spaces.
        return t.Replace('\u00A0', ' ');
    }
}
