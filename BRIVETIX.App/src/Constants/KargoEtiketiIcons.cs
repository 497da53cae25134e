/*
 * Gives the shipping label's sender and receiver icons as relative URIs under one folder, each in
 * a plain form and an active form for the selected state.
 */
using System;

namespace BRIVETIX.App.Constants;

public static class KargoEtiketiIcons
{
    private const string Root = "/Assets/Icons/KargoEtiketi/";

    private static Uri Icon(string fileName) => new(Root + fileName, UriKind.Relative);

    public static readonly Uri Gonderici = Icon("Gonderici.svg");
    public static readonly Uri GondericiActive = Icon("GondericiActive.svg");
    public static readonly Uri Alici = Icon("Alici.svg");
    public static readonly Uri AliciActive = Icon("AliciActive.svg");
}
