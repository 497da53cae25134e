// BRIVETIX.Desktop/Constants/GeriBildirimModalIcons.cs
// "Geri bildirimde bulun" modal ikon yolları.
using System;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Geri bildirim modalında kullanılan SVG ikonlarının göreli yolları.
/// </summary>
public static class GeriBildirimModalIcons
{
    /// <summary>
    /// The trailing slash lets Check append its file name directly.
    /// </summary>
    private const string Root = "/Assets/Icons/Labels/TarifEtiketi/GeriBildirimModal/";

    /// <summary>
    /// A relative UriKind, so the path is resolved inside the application rather than taken as a
    /// full address.
    /// </summary>
    public static readonly Uri Check = new(Root + "Check.svg", UriKind.Relative);
}
