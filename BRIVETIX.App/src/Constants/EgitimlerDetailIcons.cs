/*
 * Builds relative Uris for the training detail page's SVG icons by appending a file name to Root,
 * so "BackArrow.svg" becomes "/Assets/Icons/Egitimler/Detail/BackArrow.svg".
 */
using System;

namespace BRIVETIX.App.Constants;

/// <summary>Eğitimler detay sayfası SVG yolları (<c>…/Assets/Icons/Egitimler/Detail/…</c>).</summary>
public static class EgitimlerDetailIcons
{
    private const string Root = "/Assets/Icons/Egitimler/Detail/";

    /// <summary>
    /// Root already ends in a slash, so file names are passed in without a leading one. The Uri
    /// constructor checks only the format, not whether the file exists.
    /// </summary>
    private static Uri Icon(string fileName) => new(Root + fileName, UriKind.Relative);

    public static readonly Uri BackArrow = Icon("BackArrow.svg");
    public static readonly Uri LearnHeading = Icon("LearnHeading.svg");
    public static readonly Uri LearnCheck = Icon("LearnCheck.svg");
    public static readonly Uri UsageInfo = Icon("UsageInfo.svg");
}
