// BRIVETIX.Desktop/Constants/EmanetModalIcons.cs
// "Emanete al" modal ikon yolları.
using System;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Emanet modalında kullanılan SVG ikonlarının göreli yolları.
/// </summary>
public static class EmanetModalIcons
{
    /// <summary>
    /// Ends in a slash so Icon only has to append the file name. The leading slash makes every path
    /// root-relative.
    /// </summary>
    private const string Root = "/Assets/Icons/Labels/TarifEtiketi/EmanetModal/";

    public static readonly Uri DrugSelected = Icon("DrugSelected.svg");
    public static readonly Uri DrugUnselected = Icon("DrugUnselected.svg");
    public static readonly Uri Check = Icon("Check.svg");
    public static readonly Uri RadioDot = Icon("RadioDot.svg");
    public static readonly Uri Calendar = Icon("Calendar.svg");

    /// <summary>
    /// Root is a const, so it already holds its value when the static Uri fields above call this
    /// during initialization.
    /// </summary>
    private static Uri Icon(string fileName)
        => new(Root + fileName, UriKind.Relative);
}
