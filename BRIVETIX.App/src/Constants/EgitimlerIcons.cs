/*
 * Supplies Uris for the training list page's artwork. SVG icons are relative paths under SvgRoot,
 * while PNG banners and thumbnails are absolute pack URIs under PackRoot. A relative Uri needs a
 * base to resolve against wherever it is used. The pack form names a resource of the application
 * itself and resolves on its own.
 */
using System;

namespace BRIVETIX.App.Constants;

/// <summary>Eğitimler sayfası SVG / PNG yolları.</summary>
public static class EgitimlerIcons
{
    private const string SvgRoot = "/Assets/Icons/Egitimler/";
    private const string PackRoot = "pack://application:,,,/Assets/Icons/Egitimler/";

    private static Uri Icon(string fileName) => new(SvgRoot + fileName, UriKind.Relative);

    private static Uri Image(string fileName) => new(PackRoot + fileName, UriKind.Absolute);

    public static readonly Uri HeroBanner = Image("HeroBanner.png");
    public static readonly Uri PlayBanner = Icon("PlayBanner.svg");
    public static readonly Uri PlayCard = Icon("PlayCard.svg");
    public static readonly Uri Clock = Icon("Clock.svg");
    public static readonly Uri ChevronRight = Icon("ChevronRight.svg");
    public static readonly Uri Thumb1 = Image("Thumb1.png");
    public static readonly Uri Thumb2 = Image("Thumb2.png");
    public static readonly Uri Thumb3 = Image("Thumb3.png");
    public static readonly Uri Thumb4 = Image("Thumb4.png");
    public static readonly Uri Thumb5 = Image("Thumb5.png");
    public static readonly Uri Thumb6 = Image("Thumb6.png");
    public static readonly Uri Thumb7 = Image("Thumb7.png");
    public static readonly Uri Thumb8 = Image("Thumb8.png");
    public static readonly Uri Thumb9 = Image("Thumb9.png");

    /// <summary>
    /// Built after Thumb1 to Thumb9 because static initialisers run in textual order; declared
    /// above them, the array would hold nulls. Element i is Thumb(i + 1). The getter returns the
    /// same array every time, so a write into it is seen by every reader.
    /// </summary>
    public static Uri[] Thumbnails { get; } =
    [
        Thumb1, Thumb2, Thumb3, Thumb4, Thumb5, Thumb6, Thumb7, Thumb8, Thumb9,
    ];
}
