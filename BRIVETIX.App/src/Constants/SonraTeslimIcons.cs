/*
 * Gives the deliver-later screen its SVG icon locations in two forms. Most icons are absolute pack
 * URIs, built once as Uri fields. A few are relative path strings with no scheme, and the consumer
 * resolves those. Kaydet, Back and YeniKayit exist in both forms.
 */
using System;

namespace BRIVETIX.App.Constants
{
    /// <summary>
    /// Sonradan Teslim ekranında kullanılan SVG ikonları.
    /// Dosyalar <c>Assets/Icons/Labels/SonraTeslim</c> altında bulunur.
    ///
    /// Her sabit mutlak bir <c>pack://application:,,,/Assets/Icons/Labels/SonraTeslim/&lt;dosya&gt;</c> URI'sine
    /// çözülür.
    /// </summary>
    public static class SonraTeslimIcons
    {
        /// <summary>
        /// <c>GallaRa</c> assembly'siyle paketlenen pack URI kök yolu.
        /// </summary>
        private const string Root = "pack://application:,,,/Assets/Icons/Labels/SonraTeslim/";

        /// <summary>
        /// Göreli (pack şeması olmadan) kök yol.
        /// </summary>
        private const string RelativeRoot = "/Assets/Icons/Labels/SonraTeslim/";

        /// <summary>
        /// Göreli yol olarak kullanılan sabitler.
        /// </summary>
        public const string RelativeYeniKayit = RelativeRoot + "YeniKayit.svg";
        /// <summary>
        /// These are compile-time strings, not Uri objects. Each joins RelativeRoot with a file
        /// name, for example "/Assets/Icons/Labels/SonraTeslim/Kaydet.svg".
        /// </summary>
        public const string RelativeKaydet = RelativeRoot + "Kaydet.svg";
        public const string RelativeBack = RelativeRoot + "Back.svg";

        /// <summary>
        /// With no UriKind the joined string must form an absolute URI, so a malformed root or file
        /// name throws UriFormatException while the class initialises.
        /// </summary>
        private static Uri Icon(string fileName) => new(Root + fileName);

        public static readonly Uri Search = Icon("Search.svg");
        /// <summary>
        /// Several fields point to files named by hex strings, so the field name is the only
        /// readable label. The exact file name here must be kept in step with the asset.
        /// </summary>
        public static readonly Uri Trash = Icon("466e731d9d3212f43c494f1cbc885e0448bb02b4.svg");
        public static readonly Uri Check = Icon("e756e71fbb193815acbf68a60f56f490ff6a2dad.svg");
        public static readonly Uri Chevron = Icon("2c29a8f3fe9a38ff599e5c98970e88e5ff8772a4.svg");
        public static readonly Uri DrugPill = Icon("0ca4c1d0b6e4a866d2b722800cc7882d1d6b12a3.svg");
        public static readonly Uri DeleteRow = Icon("DeleteRow.svg");
        public static readonly Uri SearchDashed = Icon("60a5da8915004b42c1483bd799e00a32a498fcb3.svg");
        public static readonly Uri Info = Icon("Info.svg");

        public static readonly Uri Plus = Icon("Plus.svg");
        public static readonly Uri Phone = Icon("Phone.svg");
        public static readonly Uri Deliver = Icon("Deliver.svg");
        public static readonly Uri Back = Icon("Back.svg");
        public static readonly Uri YeniKayit = Icon("YeniKayit.svg");
        public static readonly Uri Kaydet = Icon("Kaydet.svg");
    }
}
