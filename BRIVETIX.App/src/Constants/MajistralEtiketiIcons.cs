/*
 * Maps the action icons of the compounded label screen to URIs. Most are relative URIs under one
 * shared folder, built once when the class initializes; the template preview image uses an
 * absolute pack URI instead.
 */
using System;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Majistral Etiket ekranı küçük action ikonları.
/// Kaynak: Figma "Etiket Tasarım - Majistral" — InputHeader/InputEdit Delete/Close vektörleri.
/// </summary>
public static class MajistralEtiketiIcons
{
    /// <summary>
    /// Must end with "/", because Icon joins it to the file name by plain string concatenation.
    /// </summary>
    private const string Root = "/Assets/Icons/Labels/MajistralEtiketi/";

    /// <summary>
    /// Returns a relative URI. Nothing here resolves it against a base.
    /// </summary>
    private static Uri Icon(string fileName) => new(Root + fileName, UriKind.Relative);

    /// <summary>Template Bilgileri kart ve RAW kart sil — Figma Delete 12×14</summary>
    public static readonly Uri Delete = Icon("Delete.svg");

    /// <summary>RAW satır kaldır — Figma Close 10×10</summary>
    public static readonly Uri Close = Icon("Close.svg");

    /// <summary>RAW blok Kaydet / güncelle — Figma Save 12×12</summary>
    public static readonly Uri Save = Icon("Save.svg");

    /// <summary>Template header Düzenle — Figma InputEdit 13×13</summary>
    public static readonly Uri InputEdit = Icon("InputEdit.svg");

    /// <summary>Template bilgi etiketi — Figma Info 12×12</summary>
    public static readonly Uri Info = Icon("Info.svg");

    /// <summary>Şablon Seç placeholder — Figma SablonOrnek 172×132 (kaynak ekspor 1×1 olduğu için PNG kullanılıyor)</summary>
    public static readonly Uri SablonOrnek = new("pack://application:,,,/Assets/Images/MajistralEtiketi/SablonOrnek.png", UriKind.Absolute);
}
