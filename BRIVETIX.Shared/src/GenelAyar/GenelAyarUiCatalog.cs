/*
 * Holds a fixed, case-insensitive map from a setting's system name to its UI definition (display
 * name, group, type, sort order, masking flag, raw option text and description), plus two helpers
 * that read such data. TryGet trims the requested name and looks it up in that map.
 * ParseSecenekler turns a raw option string of pipe-separated value:label tokens into option
 * items, and can be given any string, such as the Secenekler of a definition. The map is built
 * once by its static field initializer and is never written afterwards, so the helpers share no
 * mutable state and need no call order.
 */
using System;
using System.Collections.Generic;

namespace BRIVETIX.Shared.GenelAyar;

/// <summary>
/// Genel Ayarlar sayfası için canonical UI metadata (sadece sınırlı SystemAd seti).
/// Runtime keşfi veya environment fallback içermez.
/// </summary>
public static class GenelAyarUiCatalog
{
    /// <summary>
    /// Returns true and the matching definition when the trimmed name is a key of the catalog,
    /// ignoring case; otherwise returns false with definition set to null. It never throws for
    /// null, empty or whitespace input, because those are rejected before the dictionary is
    /// touched. Callers must check the return value before using definition, since the out value is
    /// null on every failing path.
    /// </summary>
    public static bool TryGet(string systemAd, out GenelAyarUiDefinition? definition)
    {
        // A null key would make the dictionary lookup throw, and blank input cannot name a
        // setting, so null, empty and whitespace-only names all leave through this early exit.
        if (string.IsNullOrWhiteSpace(systemAd))
        {
            // An out parameter must be assigned on every path before returning, so the early exit
            // sets it to null explicitly.
            definition = null;
            // False here means the same to the caller as an unknown name, so blank input and
            // missing settings cannot be told apart from the result.
            return false;
        }

        // Surrounding whitespace is stripped before the lookup, and the dictionary compares keys
        // with OrdinalIgnoreCase, so an input of "  abc " finds a key stored as "ABC". The
        // comparison is ordinal, so no culture-specific case rules apply. When no key matches,
        // TryGetValue sets definition to null and returns false, which is passed straight back to
        // the caller.
        return BySystemAd.TryGetValue(systemAd.Trim(), out definition);
    }

    /// <summary>
    /// Splits a raw option string into value and label pairs in input order. Tokens are separated
    /// by '|'; inside a token the first ':' separates value from label, and a token without a
    /// usable colon serves as both value and label. Blank or null input yields an empty list rather
    /// than null, so callers can always enumerate the result. Example: "1:Bir|2:Iki|Diger" gives
    /// (1, Bir), (2, Iki), (Diger, Diger).
    /// </summary>
    public static IReadOnlyList<GenelAyarSecenekItem> ParseSecenekler(string? raw)
    {
        // Null, empty and whitespace-only input are handled together here; without this check
        // raw.Split would throw on null.
        if (string.IsNullOrWhiteSpace(raw))
        {
            // Array.Empty returns a shared, cached empty array, so the blank case allocates
            // nothing and the result is still a non-null read-only list.
            return Array.Empty<GenelAyarSecenekItem>();
        }

        // Items are appended in token order, so the options keep the order they have in the raw
        // string.
        var list = new List<GenelAyarSecenekItem>();
        // TrimEntries trims each piece, and RemoveEmptyEntries then drops any piece that is empty
        // after trimming. For "a:Bir| |b||" the tokens are "a:Bir" and "b": the whitespace-only
        // piece and the empty pieces left by the doubled and trailing pipes all disappear. So a
        // stray separator never produces a blank option, and every token reaching the loop is
        // non-empty with no outer whitespace.
        foreach (var token in raw.Split('|', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            // IndexOf finds the first colon only, so any later colons stay in the label; the
            // result is -1 when the token has no colon.
            var idx = token.IndexOf(':');
            // Requiring idx > 0 sends both the no-colon case (-1) and a leading colon (0) to the
            // else branch. A leading colon would leave an empty value, so a token such as ":x" is
            // kept whole, giving value ":x" and label ":x".
            if (idx > 0)
            {
                // The value is the text before the first colon and the label the text after it,
                // each trimmed again because TrimEntries only removed whitespace at the token's
                // ends. Example: "1 : Bir" gives idx 2, value "1", label "Bir". "a:b:c" gives
                // value "a", label "b:c". "a:" gives value "a" and an empty label, since the range
                // starting at the string's length is valid and empty. Because the token starts
                // with a non-space character and idx > 0, the value is never empty.
                list.Add(new GenelAyarSecenekItem { Value = token[..idx].Trim(), Label = token[(idx + 1)..].Trim() });
            }
            else
            {
                // Without a usable colon the whole token is both value and label. No duplicates
                // are removed here or anywhere else, so "x|x" yields two identical items.
                list.Add(new GenelAyarSecenekItem { Value = token, Label = token });
            }
        }

        // Returned as a read-only list; the input order of the tokens is preserved one to one.
        return list;
    }

    /// <summary>
    /// Shorthand that passes its arguments in the same order to the GenelAyarUiDefinition
    /// constructor, keeping the catalog entries short. The optional parameters default to no
    /// masking, no option string and no description. Rows pass maskeleme positionally as true for
    /// masked settings, and option rows pass false followed by the option string; the named
    /// aciklama argument lets the other rows skip secenekler.
    /// </summary>
    private static GenelAyarUiDefinition A(string systemAd, string gorunenAd, string grup, GenelAyarTur tur, int sira, bool maskeleme = false, string? secenekler = null, string? aciklama = null)
        => new(systemAd, gorunenAd, grup, tur, sira, maskeleme, secenekler, aciklama);

    /// <summary>
    /// Catalog keyed by system name with OrdinalIgnoreCase, which is what lets TryGet match
    /// regardless of case. Every row passes its key again as SystemAd, so a definition's SystemAd
    /// equals the key that found it. The initializer assigns through the indexer, so a repeated key
    /// silently replaces the earlier row instead of throwing. Sira restarts in each group (10, 20,
    /// ...) and only orders rows within their group. The Grup16 rows and the rows that follow them
    /// share GrupCommonSitemap, with Sira running from 10 to 180. Every Sifre row sets masking to
    /// true, and every Secenek row supplies an option string.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, GenelAyarUiDefinition> BySystemAd = new Dictionary<string, GenelAyarUiDefinition>(StringComparer.OrdinalIgnoreCase)
    {
        [AfadSystemAyarlari.DepremGmKodu] = A(AfadSystemAyarlari.DepremGmKodu, AfadGenelAyarBilgi.DepremGmKodu, AfadSystemAyarlari.GrupPelvetia, GenelAyarTur.Metin, 10),
        [AfadSystemAyarlari.DepremSmKodu] = A(AfadSystemAyarlari.DepremSmKodu, AfadGenelAyarBilgi.DepremSmKodu, AfadSystemAyarlari.GrupPelvetia, GenelAyarTur.Metin, 20),
        [AfadSystemAyarlari.DepremIlcelerKodu] = A(AfadSystemAyarlari.DepremIlcelerKodu, AfadGenelAyarBilgi.DepremIlcelerKodu, AfadSystemAyarlari.GrupPelvetia, GenelAyarTur.Metin, 30),
        [AfadSystemAyarlari.DepremMobilKodu] = A(AfadSystemAyarlari.DepremMobilKodu, AfadGenelAyarBilgi.DepremMobilKodu, AfadSystemAyarlari.GrupPelvetia, GenelAyarTur.Metin, 40),

        [GenelAyarSabitleri.Grup02Ayar10Kodu] = A(GenelAyarSabitleri.Grup02Ayar10Kodu, GenelAyarSabitleri.Grup02Ayar10GorunenAd, GenelAyarSabitleri.Grup02, GenelAyarTur.Metin, 10),
        [GenelAyarSabitleri.Grup02Ayar20Kodu] = A(GenelAyarSabitleri.Grup02Ayar20Kodu, GenelAyarSabitleri.Grup02Ayar20GorunenAd, GenelAyarSabitleri.Grup02, GenelAyarTur.Metin, 20),
        [GenelAyarSabitleri.Grup02Ayar30Kodu] = A(GenelAyarSabitleri.Grup02Ayar30Kodu, GenelAyarSabitleri.Grup02Ayar30GorunenAd, GenelAyarSabitleri.Grup02, GenelAyarTur.Metin, 30),

        [GenelAyarSabitleri.Grup03Ayar10Kodu] = A(GenelAyarSabitleri.Grup03Ayar10Kodu, GenelAyarSabitleri.Grup03Ayar10GorunenAd, GenelAyarSabitleri.Grup03, GenelAyarTur.Boolean, 10, aciklama: GenelAyarSabitleri.Grup03Ayar10Aciklama),
        [GenelAyarSabitleri.Grup03Ayar20Kodu] = A(GenelAyarSabitleri.Grup03Ayar20Kodu, GenelAyarSabitleri.Grup03Ayar20GorunenAd, GenelAyarSabitleri.Grup03, GenelAyarTur.Sayi, 20, aciklama: GenelAyarSabitleri.Grup03Ayar20Aciklama),

        [GenelAyarSabitleri.Grup04Ayar10Kodu] = A(GenelAyarSabitleri.Grup04Ayar10Kodu, GenelAyarSabitleri.Grup04Ayar10GorunenAd, GenelAyarSabitleri.Grup04, GenelAyarTur.Sifre, 10, true, aciklama: GenelAyarSabitleri.Grup04Ayar10Aciklama),

        [GenelAyarSabitleri.Grup05Ayar10Kodu] = A(GenelAyarSabitleri.Grup05Ayar10Kodu, GenelAyarSabitleri.Grup05Ayar10GorunenAd, GenelAyarSabitleri.Grup05, GenelAyarTur.Sifre, 10, true, aciklama: GenelAyarSabitleri.Grup05Ayar10Aciklama),

        [GenelAyarSabitleri.Grup06Ayar10Kodu] = A(GenelAyarSabitleri.Grup06Ayar10Kodu, GenelAyarSabitleri.Grup06Ayar10GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Boolean, 10, aciklama: GenelAyarSabitleri.Grup06Ayar10Aciklama),
        [GenelAyarSabitleri.Grup06Ayar20Kodu] = A(GenelAyarSabitleri.Grup06Ayar20Kodu, GenelAyarSabitleri.Grup06Ayar20GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Boolean, 20, aciklama: GenelAyarSabitleri.Grup06Ayar20Aciklama),
        [GenelAyarSabitleri.Grup06Ayar30Kodu] = A(GenelAyarSabitleri.Grup06Ayar30Kodu, GenelAyarSabitleri.Grup06Ayar30GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Sifre, 30, true, aciklama: GenelAyarSabitleri.Grup06Ayar30Aciklama),
        [GenelAyarSabitleri.Grup06Ayar40Kodu] = A(GenelAyarSabitleri.Grup06Ayar40Kodu, GenelAyarSabitleri.Grup06Ayar40GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Metin, 40, aciklama: GenelAyarSabitleri.Grup06Ayar40Aciklama),
        [GenelAyarSabitleri.Grup06Ayar50Kodu] = A(GenelAyarSabitleri.Grup06Ayar50Kodu, GenelAyarSabitleri.Grup06Ayar50GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Sayi, 50),
        [GenelAyarSabitleri.Grup06Ayar60Kodu] = A(GenelAyarSabitleri.Grup06Ayar60Kodu, GenelAyarSabitleri.Grup06Ayar60GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Sayi, 60),
        [GenelAyarSabitleri.Grup06Ayar70Kodu] = A(GenelAyarSabitleri.Grup06Ayar70Kodu, GenelAyarSabitleri.Grup06Ayar70GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Sayi, 70),
        [GenelAyarSabitleri.Grup06Ayar80Kodu] = A(GenelAyarSabitleri.Grup06Ayar80Kodu, GenelAyarSabitleri.Grup06Ayar80GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Sayi, 80),
        [GenelAyarSabitleri.Grup06Ayar90Kodu] = A(GenelAyarSabitleri.Grup06Ayar90Kodu, GenelAyarSabitleri.Grup06Ayar90GorunenAd, GenelAyarSabitleri.Grup06, GenelAyarTur.Sayi, 90),

        [GenelAyarSabitleri.Grup07Ayar10Kodu] = A(GenelAyarSabitleri.Grup07Ayar10Kodu, GenelAyarSabitleri.Grup07Ayar10GorunenAd, GenelAyarSabitleri.Grup07, GenelAyarTur.Boolean, 10, aciklama: GenelAyarSabitleri.Grup07Ayar10Aciklama),
        [GenelAyarSabitleri.Grup07Ayar20Kodu] = A(GenelAyarSabitleri.Grup07Ayar20Kodu, GenelAyarSabitleri.Grup07Ayar20GorunenAd, GenelAyarSabitleri.Grup07, GenelAyarTur.Sifre, 20, true, aciklama: GenelAyarSabitleri.Grup07Ayar20Aciklama),

        [GenelAyarSabitleri.Grup08Ayar10Kodu] = A(GenelAyarSabitleri.Grup08Ayar10Kodu, GenelAyarSabitleri.Grup08Ayar10GorunenAd, GenelAyarSabitleri.Grup08, GenelAyarTur.Secenek, 10, false, GenelAyarSabitleri.Grup08Ayar10Secenekler, GenelAyarSabitleri.Grup08Ayar10Aciklama),
        [GenelAyarSabitleri.Grup08Ayar20Kodu] = A(GenelAyarSabitleri.Grup08Ayar20Kodu, GenelAyarSabitleri.Grup08Ayar20GorunenAd, GenelAyarSabitleri.Grup08, GenelAyarTur.Boolean, 20, aciklama: GenelAyarSabitleri.Grup08Ayar20Aciklama),
        [GenelAyarSabitleri.Grup08Ayar30Kodu] = A(GenelAyarSabitleri.Grup08Ayar30Kodu, GenelAyarSabitleri.Grup08Ayar30GorunenAd, GenelAyarSabitleri.Grup08, GenelAyarTur.Metin, 30, aciklama: GenelAyarSabitleri.Grup08Ayar30Aciklama),

        [GenelAyarSabitleri.Grup09Ayar10Kodu] = A(GenelAyarSabitleri.Grup09Ayar10Kodu, GenelAyarSabitleri.Grup09Ayar10GorunenAd, GenelAyarSabitleri.Grup09, GenelAyarTur.Boolean, 10, aciklama: GenelAyarSabitleri.Grup09Ayar10Aciklama),
        [GenelAyarSabitleri.Grup09Ayar20Kodu] = A(GenelAyarSabitleri.Grup09Ayar20Kodu, GenelAyarSabitleri.Grup09Ayar20GorunenAd, GenelAyarSabitleri.Grup09, GenelAyarTur.Sifre, 20, true, aciklama: GenelAyarSabitleri.Grup09Ayar20Aciklama),
        [GenelAyarSabitleri.Grup09Ayar30Kodu] = A(GenelAyarSabitleri.Grup09Ayar30Kodu, GenelAyarSabitleri.Grup09Ayar30GorunenAd, GenelAyarSabitleri.Grup09, GenelAyarTur.Sifre, 30, true),
        [GenelAyarSabitleri.Grup09Ayar40Kodu] = A(GenelAyarSabitleri.Grup09Ayar40Kodu, GenelAyarSabitleri.Grup09Ayar40GorunenAd, GenelAyarSabitleri.Grup09, GenelAyarTur.Metin, 40, aciklama: GenelAyarSabitleri.Grup09Ayar40Aciklama),

        [GenelAyarSabitleri.Grup10Ayar10Kodu] = A(GenelAyarSabitleri.Grup10Ayar10Kodu, GenelAyarSabitleri.Grup10Ayar10GorunenAd, GenelAyarSabitleri.Grup10, GenelAyarTur.Sifre, 10, true),
        [GenelAyarSabitleri.Grup10Ayar20Kodu] = A(GenelAyarSabitleri.Grup10Ayar20Kodu, GenelAyarSabitleri.Grup10Ayar20GorunenAd, GenelAyarSabitleri.Grup10, GenelAyarTur.Sifre, 20, true),
        [GenelAyarSabitleri.Grup10Ayar30Kodu] = A(GenelAyarSabitleri.Grup10Ayar30Kodu, GenelAyarSabitleri.Grup10Ayar30GorunenAd, GenelAyarSabitleri.Grup10, GenelAyarTur.Sifre, 30, true),

        [GenelAyarSabitleri.Grup11Ayar10Kodu] = A(GenelAyarSabitleri.Grup11Ayar10Kodu, GenelAyarSabitleri.Grup11Ayar10GorunenAd, GenelAyarSabitleri.Grup11, GenelAyarTur.Metin, 10),
        [GenelAyarSabitleri.Grup11Ayar20Kodu] = A(GenelAyarSabitleri.Grup11Ayar20Kodu, GenelAyarSabitleri.Grup11Ayar20GorunenAd, GenelAyarSabitleri.Grup11, GenelAyarTur.Metin, 20),
        [GenelAyarSabitleri.Grup11Ayar30Kodu] = A(GenelAyarSabitleri.Grup11Ayar30Kodu, GenelAyarSabitleri.Grup11Ayar30GorunenAd, GenelAyarSabitleri.Grup11, GenelAyarTur.Metin, 30),
        [GenelAyarSabitleri.Grup11Ayar40Kodu] = A(GenelAyarSabitleri.Grup11Ayar40Kodu, GenelAyarSabitleri.Grup11Ayar40GorunenAd, GenelAyarSabitleri.Grup11, GenelAyarTur.Metin, 40, aciklama: GenelAyarSabitleri.Grup11Ayar40Aciklama),

        [GenelAyarSabitleri.Grup12Ayar10Kodu] = A(GenelAyarSabitleri.Grup12Ayar10Kodu, GenelAyarSabitleri.Grup12Ayar10GorunenAd, GenelAyarSabitleri.Grup12, GenelAyarTur.Metin, 10, aciklama: GenelAyarSabitleri.Grup12Ayar10Aciklama),
        [GenelAyarSabitleri.Grup12Ayar20Kodu] = A(GenelAyarSabitleri.Grup12Ayar20Kodu, GenelAyarSabitleri.Grup12Ayar20GorunenAd, GenelAyarSabitleri.Grup12, GenelAyarTur.Metin, 20, aciklama: GenelAyarSabitleri.Grup12Ayar20Aciklama),
        [GenelAyarSabitleri.Grup12Ayar30Kodu] = A(GenelAyarSabitleri.Grup12Ayar30Kodu, GenelAyarSabitleri.Grup12Ayar30GorunenAd, GenelAyarSabitleri.Grup12, GenelAyarTur.Metin, 30, aciklama: GenelAyarSabitleri.Grup12Ayar30Aciklama),
        [GenelAyarSabitleri.Grup12Ayar40Kodu] = A(GenelAyarSabitleri.Grup12Ayar40Kodu, GenelAyarSabitleri.Grup12Ayar40GorunenAd, GenelAyarSabitleri.Grup12, GenelAyarTur.Metin, 40, aciklama: GenelAyarSabitleri.Grup12Ayar40Aciklama),

        [GenelAyarSabitleri.Grup13Ayar10Kodu] = A(GenelAyarSabitleri.Grup13Ayar10Kodu, GenelAyarSabitleri.Grup13Ayar10GorunenAd, GenelAyarSabitleri.Grup13, GenelAyarTur.Metin, 10),
        [GenelAyarSabitleri.Grup13Ayar20Kodu] = A(GenelAyarSabitleri.Grup13Ayar20Kodu, GenelAyarSabitleri.Grup13Ayar20GorunenAd, GenelAyarSabitleri.Grup13, GenelAyarTur.Metin, 20),
        [GenelAyarSabitleri.Grup13Ayar30Kodu] = A(GenelAyarSabitleri.Grup13Ayar30Kodu, GenelAyarSabitleri.Grup13Ayar30GorunenAd, GenelAyarSabitleri.Grup13, GenelAyarTur.Metin, 30),
        [GenelAyarSabitleri.Grup13Ayar40Kodu] = A(GenelAyarSabitleri.Grup13Ayar40Kodu, GenelAyarSabitleri.Grup13Ayar40GorunenAd, GenelAyarSabitleri.Grup13, GenelAyarTur.Metin, 40),

        [GenelAyarSabitleri.Grup14Ayar10Kodu] = A(GenelAyarSabitleri.Grup14Ayar10Kodu, GenelAyarSabitleri.Grup14Ayar10GorunenAd, GenelAyarSabitleri.Grup14, GenelAyarTur.Metin, 10, aciklama: GenelAyarSabitleri.Grup14Aciklama),
        [GenelAyarSabitleri.Grup14Ayar20Kodu] = A(GenelAyarSabitleri.Grup14Ayar20Kodu, GenelAyarSabitleri.Grup14Ayar20GorunenAd, GenelAyarSabitleri.Grup14, GenelAyarTur.Metin, 20, aciklama: GenelAyarSabitleri.Grup14Aciklama),
        [GenelAyarSabitleri.Grup14Ayar30Kodu] = A(GenelAyarSabitleri.Grup14Ayar30Kodu, GenelAyarSabitleri.Grup14Ayar30GorunenAd, GenelAyarSabitleri.Grup14, GenelAyarTur.Metin, 30, aciklama: GenelAyarSabitleri.Grup14Aciklama),

        [GenelAyarSabitleri.Grup15Ayar10Kodu] = A(GenelAyarSabitleri.Grup15Ayar10Kodu, GenelAyarSabitleri.Grup15Ayar10GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Sayi, 10, aciklama: GenelAyarSabitleri.Grup15Ayar10Aciklama),
        [GenelAyarSabitleri.Grup15Ayar15Kodu] = A(GenelAyarSabitleri.Grup15Ayar15Kodu, GenelAyarSabitleri.Grup15Ayar15GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Sayi, 15, aciklama: GenelAyarSabitleri.Grup15Ayar15Aciklama),
        [GenelAyarSabitleri.Grup15Ayar20Kodu] = A(GenelAyarSabitleri.Grup15Ayar20Kodu, GenelAyarSabitleri.Grup15Ayar20GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Sayi, 20, aciklama: GenelAyarSabitleri.Grup15Ayar20Aciklama),
        [GenelAyarSabitleri.Grup15Ayar30Kodu] = A(GenelAyarSabitleri.Grup15Ayar30Kodu, GenelAyarSabitleri.Grup15Ayar30GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 30, aciklama: GenelAyarSabitleri.Grup15Ayar30Aciklama),
        [GenelAyarSabitleri.Grup15Ayar40Kodu] = A(GenelAyarSabitleri.Grup15Ayar40Kodu, GenelAyarSabitleri.Grup15Ayar40GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 40),
        [GenelAyarSabitleri.Grup15Ayar41Kodu] = A(GenelAyarSabitleri.Grup15Ayar41Kodu, GenelAyarSabitleri.Grup15Ayar41GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 41),
        [GenelAyarSabitleri.Grup15Ayar50Kodu] = A(GenelAyarSabitleri.Grup15Ayar50Kodu, GenelAyarSabitleri.Grup15Ayar50GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 50),
        [GenelAyarSabitleri.Grup15Ayar51Kodu] = A(GenelAyarSabitleri.Grup15Ayar51Kodu, GenelAyarSabitleri.Grup15Ayar51GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 51),
        [GenelAyarSabitleri.Grup15Ayar60Kodu] = A(GenelAyarSabitleri.Grup15Ayar60Kodu, GenelAyarSabitleri.Grup15Ayar60GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 60),
        [GenelAyarSabitleri.Grup15Ayar61Kodu] = A(GenelAyarSabitleri.Grup15Ayar61Kodu, GenelAyarSabitleri.Grup15Ayar61GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 61),
        [GenelAyarSabitleri.Grup15Ayar100Kodu] = A(GenelAyarSabitleri.Grup15Ayar100Kodu, GenelAyarSabitleri.Grup15Ayar100GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 100),
        [GenelAyarSabitleri.Grup15Ayar101Kodu] = A(GenelAyarSabitleri.Grup15Ayar101Kodu, GenelAyarSabitleri.Grup15Ayar101GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 101),
        [GenelAyarSabitleri.Grup15Ayar102Kodu] = A(GenelAyarSabitleri.Grup15Ayar102Kodu, GenelAyarSabitleri.Grup15Ayar102GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 102),
        [GenelAyarSabitleri.Grup15Ayar103Kodu] = A(GenelAyarSabitleri.Grup15Ayar103Kodu, GenelAyarSabitleri.Grup15Ayar103GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 103),
        [GenelAyarSabitleri.Grup15Ayar104Kodu] = A(GenelAyarSabitleri.Grup15Ayar104Kodu, GenelAyarSabitleri.Grup15Ayar104GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 104),
        [GenelAyarSabitleri.Grup15Ayar105Kodu] = A(GenelAyarSabitleri.Grup15Ayar105Kodu, GenelAyarSabitleri.Grup15Ayar105GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 105),
        [GenelAyarSabitleri.Grup15Ayar106Kodu] = A(GenelAyarSabitleri.Grup15Ayar106Kodu, GenelAyarSabitleri.Grup15Ayar106GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 106),
        [GenelAyarSabitleri.Grup15Ayar107Kodu] = A(GenelAyarSabitleri.Grup15Ayar107Kodu, GenelAyarSabitleri.Grup15Ayar107GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 107),
        [GenelAyarSabitleri.Grup15Ayar110Kodu] = A(GenelAyarSabitleri.Grup15Ayar110Kodu, GenelAyarSabitleri.Grup15Ayar110GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 110),
        [GenelAyarSabitleri.Grup15Ayar111Kodu] = A(GenelAyarSabitleri.Grup15Ayar111Kodu, GenelAyarSabitleri.Grup15Ayar111GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 111),
        [GenelAyarSabitleri.Grup15Ayar112Kodu] = A(GenelAyarSabitleri.Grup15Ayar112Kodu, GenelAyarSabitleri.Grup15Ayar112GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 112),
        [GenelAyarSabitleri.Grup15Ayar113Kodu] = A(GenelAyarSabitleri.Grup15Ayar113Kodu, GenelAyarSabitleri.Grup15Ayar113GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 113),
        [GenelAyarSabitleri.Grup15Ayar114Kodu] = A(GenelAyarSabitleri.Grup15Ayar114Kodu, GenelAyarSabitleri.Grup15Ayar114GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 114),
        [GenelAyarSabitleri.Grup15Ayar115Kodu] = A(GenelAyarSabitleri.Grup15Ayar115Kodu, GenelAyarSabitleri.Grup15Ayar115GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 115),
        [GenelAyarSabitleri.Grup15Ayar116Kodu] = A(GenelAyarSabitleri.Grup15Ayar116Kodu, GenelAyarSabitleri.Grup15Ayar116GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 116),
        [GenelAyarSabitleri.Grup15Ayar117Kodu] = A(GenelAyarSabitleri.Grup15Ayar117Kodu, GenelAyarSabitleri.Grup15Ayar117GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 117),
        [GenelAyarSabitleri.Grup15Ayar118Kodu] = A(GenelAyarSabitleri.Grup15Ayar118Kodu, GenelAyarSabitleri.Grup15Ayar118GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 118),
        [GenelAyarSabitleri.Grup15Ayar119Kodu] = A(GenelAyarSabitleri.Grup15Ayar119Kodu, GenelAyarSabitleri.Grup15Ayar119GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 119),
        [GenelAyarSabitleri.Grup15Ayar120Kodu] = A(GenelAyarSabitleri.Grup15Ayar120Kodu, GenelAyarSabitleri.Grup15Ayar120GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 120),
        [GenelAyarSabitleri.Grup15Ayar121Kodu] = A(GenelAyarSabitleri.Grup15Ayar121Kodu, GenelAyarSabitleri.Grup15Ayar121GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 121),
        [GenelAyarSabitleri.Grup15Ayar122Kodu] = A(GenelAyarSabitleri.Grup15Ayar122Kodu, GenelAyarSabitleri.Grup15Ayar122GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 122),
        [GenelAyarSabitleri.Grup15Ayar123Kodu] = A(GenelAyarSabitleri.Grup15Ayar123Kodu, GenelAyarSabitleri.Grup15Ayar123GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 123),
        [GenelAyarSabitleri.Grup15Ayar124Kodu] = A(GenelAyarSabitleri.Grup15Ayar124Kodu, GenelAyarSabitleri.Grup15Ayar124GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 124),
        [GenelAyarSabitleri.Grup15Ayar125Kodu] = A(GenelAyarSabitleri.Grup15Ayar125Kodu, GenelAyarSabitleri.Grup15Ayar125GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 125),
        [GenelAyarSabitleri.Grup15Ayar130Kodu] = A(GenelAyarSabitleri.Grup15Ayar130Kodu, GenelAyarSabitleri.Grup15Ayar130GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 130),
        [GenelAyarSabitleri.Grup15Ayar131Kodu] = A(GenelAyarSabitleri.Grup15Ayar131Kodu, GenelAyarSabitleri.Grup15Ayar131GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 131),
        [GenelAyarSabitleri.Grup15Ayar132Kodu] = A(GenelAyarSabitleri.Grup15Ayar132Kodu, GenelAyarSabitleri.Grup15Ayar132GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 132),
        [GenelAyarSabitleri.Grup15Ayar133Kodu] = A(GenelAyarSabitleri.Grup15Ayar133Kodu, GenelAyarSabitleri.Grup15Ayar133GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 133),
        [GenelAyarSabitleri.Grup15Ayar134Kodu] = A(GenelAyarSabitleri.Grup15Ayar134Kodu, GenelAyarSabitleri.Grup15Ayar134GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 134),
        [GenelAyarSabitleri.Grup15Ayar135Kodu] = A(GenelAyarSabitleri.Grup15Ayar135Kodu, GenelAyarSabitleri.Grup15Ayar135GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 135),
        [GenelAyarSabitleri.Grup15Ayar136Kodu] = A(GenelAyarSabitleri.Grup15Ayar136Kodu, GenelAyarSabitleri.Grup15Ayar136GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 136),
        [GenelAyarSabitleri.Grup15Ayar137Kodu] = A(GenelAyarSabitleri.Grup15Ayar137Kodu, GenelAyarSabitleri.Grup15Ayar137GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 137),
        [GenelAyarSabitleri.Grup15Ayar140Kodu] = A(GenelAyarSabitleri.Grup15Ayar140Kodu, GenelAyarSabitleri.Grup15Ayar140GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 140),
        [GenelAyarSabitleri.Grup15Ayar141Kodu] = A(GenelAyarSabitleri.Grup15Ayar141Kodu, GenelAyarSabitleri.Grup15Ayar141GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 141),
        [GenelAyarSabitleri.Grup15Ayar142Kodu] = A(GenelAyarSabitleri.Grup15Ayar142Kodu, GenelAyarSabitleri.Grup15Ayar142GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 142),
        [GenelAyarSabitleri.Grup15Ayar143Kodu] = A(GenelAyarSabitleri.Grup15Ayar143Kodu, GenelAyarSabitleri.Grup15Ayar143GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 143),
        [GenelAyarSabitleri.Grup15Ayar144Kodu] = A(GenelAyarSabitleri.Grup15Ayar144Kodu, GenelAyarSabitleri.Grup15Ayar144GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 144),
        [GenelAyarSabitleri.Grup15Ayar145Kodu] = A(GenelAyarSabitleri.Grup15Ayar145Kodu, GenelAyarSabitleri.Grup15Ayar145GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 145),
        [GenelAyarSabitleri.Grup15Ayar150Kodu] = A(GenelAyarSabitleri.Grup15Ayar150Kodu, GenelAyarSabitleri.Grup15Ayar150GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 150),
        [GenelAyarSabitleri.Grup15Ayar151Kodu] = A(GenelAyarSabitleri.Grup15Ayar151Kodu, GenelAyarSabitleri.Grup15Ayar151GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 151),
        [GenelAyarSabitleri.Grup15Ayar152Kodu] = A(GenelAyarSabitleri.Grup15Ayar152Kodu, GenelAyarSabitleri.Grup15Ayar152GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 152),
        [GenelAyarSabitleri.Grup15Ayar153Kodu] = A(GenelAyarSabitleri.Grup15Ayar153Kodu, GenelAyarSabitleri.Grup15Ayar153GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 153),
        [GenelAyarSabitleri.Grup15Ayar154Kodu] = A(GenelAyarSabitleri.Grup15Ayar154Kodu, GenelAyarSabitleri.Grup15Ayar154GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 154),
        [GenelAyarSabitleri.Grup15Ayar155Kodu] = A(GenelAyarSabitleri.Grup15Ayar155Kodu, GenelAyarSabitleri.Grup15Ayar155GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 155),
        [GenelAyarSabitleri.Grup15Ayar156Kodu] = A(GenelAyarSabitleri.Grup15Ayar156Kodu, GenelAyarSabitleri.Grup15Ayar156GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 156),
        [GenelAyarSabitleri.Grup15Ayar157Kodu] = A(GenelAyarSabitleri.Grup15Ayar157Kodu, GenelAyarSabitleri.Grup15Ayar157GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 157),
        [GenelAyarSabitleri.Grup15Ayar158Kodu] = A(GenelAyarSabitleri.Grup15Ayar158Kodu, GenelAyarSabitleri.Grup15Ayar158GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 158),
        [GenelAyarSabitleri.Grup15Ayar159Kodu] = A(GenelAyarSabitleri.Grup15Ayar159Kodu, GenelAyarSabitleri.Grup15Ayar159GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 159),
        [GenelAyarSabitleri.Grup15Ayar160Kodu] = A(GenelAyarSabitleri.Grup15Ayar160Kodu, GenelAyarSabitleri.Grup15Ayar160GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 160),
        [GenelAyarSabitleri.Grup15Ayar161Kodu] = A(GenelAyarSabitleri.Grup15Ayar161Kodu, GenelAyarSabitleri.Grup15Ayar161GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 161),
        [GenelAyarSabitleri.Grup15Ayar162Kodu] = A(GenelAyarSabitleri.Grup15Ayar162Kodu, GenelAyarSabitleri.Grup15Ayar162GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 162),
        [GenelAyarSabitleri.Grup15Ayar170Kodu] = A(GenelAyarSabitleri.Grup15Ayar170Kodu, GenelAyarSabitleri.Grup15Ayar170GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 170),
        [GenelAyarSabitleri.Grup15Ayar171Kodu] = A(GenelAyarSabitleri.Grup15Ayar171Kodu, GenelAyarSabitleri.Grup15Ayar171GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 171),
        [GenelAyarSabitleri.Grup15Ayar172Kodu] = A(GenelAyarSabitleri.Grup15Ayar172Kodu, GenelAyarSabitleri.Grup15Ayar172GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 172),
        [GenelAyarSabitleri.Grup15Ayar173Kodu] = A(GenelAyarSabitleri.Grup15Ayar173Kodu, GenelAyarSabitleri.Grup15Ayar173GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 173),
        [GenelAyarSabitleri.Grup15Ayar174Kodu] = A(GenelAyarSabitleri.Grup15Ayar174Kodu, GenelAyarSabitleri.Grup15Ayar174GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 174, aciklama: GenelAyarSabitleri.Grup15Ayar174Aciklama),
        [GenelAyarSabitleri.Grup15Ayar180Kodu] = A(GenelAyarSabitleri.Grup15Ayar180Kodu, GenelAyarSabitleri.Grup15Ayar180GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 180),
        [GenelAyarSabitleri.Grup15Ayar181Kodu] = A(GenelAyarSabitleri.Grup15Ayar181Kodu, GenelAyarSabitleri.Grup15Ayar181GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 181),
        [GenelAyarSabitleri.Grup15Ayar182Kodu] = A(GenelAyarSabitleri.Grup15Ayar182Kodu, GenelAyarSabitleri.Grup15Ayar182GorunenAd, GenelAyarSabitleri.Grup15, GenelAyarTur.Metin, 182, aciklama: GenelAyarSabitleri.Grup15Ayar182Aciklama),

        [GenelAyarSabitleri.Grup16Ayar10Kodu] = A(GenelAyarSabitleri.Grup16Ayar10Kodu, GenelAyarSabitleri.Grup16Ayar10GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 10),
        [GenelAyarSabitleri.Grup16Ayar20Kodu] = A(GenelAyarSabitleri.Grup16Ayar20Kodu, GenelAyarSabitleri.Grup16Ayar20GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 20),
        [GenelAyarSabitleri.Grup16Ayar30Kodu] = A(GenelAyarSabitleri.Grup16Ayar30Kodu, GenelAyarSabitleri.Grup16Ayar30GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 30),
        [GenelAyarSabitleri.Grup16Ayar40Kodu] = A(GenelAyarSabitleri.Grup16Ayar40Kodu, GenelAyarSabitleri.Grup16Ayar40GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 40),
        [GenelAyarSabitleri.Grup16Ayar50Kodu] = A(GenelAyarSabitleri.Grup16Ayar50Kodu, GenelAyarSabitleri.Grup16Ayar50GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 50),
        [GenelAyarSabitleri.Grup16Ayar60Kodu] = A(GenelAyarSabitleri.Grup16Ayar60Kodu, GenelAyarSabitleri.Grup16Ayar60GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 60),
        [GenelAyarSabitleri.Grup16Ayar70Kodu] = A(GenelAyarSabitleri.Grup16Ayar70Kodu, GenelAyarSabitleri.Grup16Ayar70GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 70),
        [GenelAyarSabitleri.Grup16Ayar80Kodu] = A(GenelAyarSabitleri.Grup16Ayar80Kodu, GenelAyarSabitleri.Grup16Ayar80GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 80),
        [GenelAyarSabitleri.Grup16Ayar90Kodu] = A(GenelAyarSabitleri.Grup16Ayar90Kodu, GenelAyarSabitleri.Grup16Ayar90GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 90),
        [GenelAyarSabitleri.Grup16Ayar100Kodu] = A(GenelAyarSabitleri.Grup16Ayar100Kodu, GenelAyarSabitleri.Grup16Ayar100GorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 100),
        [SystemAyarlari.CommonSitemapListKodu] = A(SystemAyarlari.CommonSitemapListKodu, SystemAyarlari.CommonSitemapListGorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Secenek, 110, false, SystemAyarlari.CommonSitemapListSecenekler),
        [SystemAyarlari.CommonSitemapDataKodu] = A(SystemAyarlari.CommonSitemapDataKodu, SystemAyarlari.CommonSitemapDataGorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 120, aciklama: SystemAyarlari.CommonSitemapDataAciklama),
        [SystemAyarlari.CommonExceldataTableKodu] = A(SystemAyarlari.CommonExceldataTableKodu, SystemAyarlari.CommonExceldataTableGorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Secenek, 130, false, SystemAyarlari.CommonExceldataTableSecenekler),
        [SystemAyarlari.CommonContStartKodu] = A(SystemAyarlari.CommonContStartKodu, SystemAyarlari.CommonContStartGorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 140),
        [SystemAyarlari.CommonContEndKodu] = A(SystemAyarlari.CommonContEndKodu, SystemAyarlari.CommonContEndGorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 150),
        [SystemAyarlari.CommonPriceContStartKodu] = A(SystemAyarlari.CommonPriceContStartKodu, SystemAyarlari.CommonPriceContStartGorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 160),
        [SystemAyarlari.CommonPriceContEndKodu] = A(SystemAyarlari.CommonPriceContEndKodu, SystemAyarlari.CommonPriceContEndGorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 170),
        [SystemAyarlari.CommonMatrisUrunKodu] = A(SystemAyarlari.CommonMatrisUrunKodu, SystemAyarlari.CommonMatrisUrunGorunenAd, SystemAyarlari.GrupCommonSitemap, GenelAyarTur.Metin, 180),
    };
}
