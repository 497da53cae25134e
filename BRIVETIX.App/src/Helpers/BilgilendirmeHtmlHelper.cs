/*
 * Turns the HTML body of an announcement into plain text, so searches match the words a reader
 * sees rather than markup.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace BRIVETIX.App.Helpers;

public static partial class BilgilendirmeHtmlHelper
{
    /// <summary>
    /// Script and style blocks are dropped, line-breaking tags become spaces, other tags are removed,
    /// entities are decoded and runs of white space collapse to one space. Null gives "".
    /// </summary>
    public static string ToPlainText(string? html)
    {
        if (string.IsNullOrWhiteSpace(html))
            return string.Empty;

        var text = ScriptOrStyle().Replace(html, " ");
        text = Tag().Replace(text, " ");
        text = WebUtility.HtmlDecode(text);
        return Spaces().Replace(text, " ").Trim();
    }

    [GeneratedRegex(@"<(script|style)\b[^>]*>.*?</\1\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline)]
    private static partial Regex ScriptOrStyle();

    [GeneratedRegex(@"<[^>]+>")]
    private static partial Regex Tag();

    [GeneratedRegex(@"\s+")]
    private static partial Regex Spaces();
}
