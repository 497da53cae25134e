/*
 * Gives every SVG icon used by the label cards, price detail toolbar, free-label editor and usage
 * menu a fixed relative Uri, built once when the class is first used. Two helpers join a folder
 * prefix and a file name. Most icons sit in the base folder and a few sit in subfolders. Many file
 * names say nothing about the icon they hold, so the field name is the only link between a use and
 * its file.
 */
using System;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Tarif etiketi kart ve toolbar SVG ikon yolları.
/// </summary>
public static class TarifEtiketiLabelIcons
{
    /// <summary>
    /// Each subfolder root spells out the whole prefix instead of building on Root, so renaming the
    /// base folder means editing all four strings.
    /// </summary>
    private const string Root = "/Assets/Icons/Labels/TarifEtiketi/";
    private const string PriceDetailToolbarRoot = "/Assets/Icons/Labels/TarifEtiketi/PriceDetailToolbar/";
    private const string FreeLabelRoot = "/Assets/Icons/Labels/TarifEtiketi/FreeLabel/";
    private const string UsageMenuRoot = "/Assets/Icons/Labels/TarifEtiketi/UsageMenu/";

    /// <summary>
    /// Plain string concatenation with no separator added, so folders must end in '/' and names
    /// must not start with one. For example, Icon("SonraTeslimBlack.svg") yields
    /// /Assets/Icons/Labels/TarifEtiketi/SonraTeslimBlack.svg. UriKind.Relative leaves resolution
    /// to whoever loads the icon, and a string that is not a valid relative URI throws while the
    /// class initialises.
    /// </summary>
    private static Uri Icon(string fileName) => new(Root + fileName, UriKind.Relative);
    /// <summary>
    /// Same join for a chosen folder; only the three subfolder roots are passed in here.
    /// </summary>
    private static Uri IconIn(string folder, string fileName) => new(folder + fileName, UriKind.Relative);

    public static readonly Uri PriceSummaryToggle = Icon("6166fdf8fd07a24605b9b3a9d6898c685745d5fd.svg");
    public static readonly Uri PriceSummaryGrid = Icon("a465757a34f1564da75df60db1908f43b01f902c.svg");

    public static readonly Uri FieldEdit = Icon("de12ec2049b239edbcfa4092963b9a1231b425f9.svg");
    public static readonly Uri HighlightEdit = Icon("ebd1cf261e3a8950cccae4cd77430717d677fa4d.svg");

    public static readonly Uri SonraTeslim = Icon("d2c7c5d3b5d8cb1ce38b284f0c539296bab614c0.svg");
    public static readonly Uri SonraTeslimBlack = Icon("SonraTeslimBlack.svg");
    public static readonly Uri SonraTeslimAlt = Icon("3e80ee61ec37e9ce9d46d8f2ae261354f334e27d.svg");

    public static readonly Uri CounterPlus = Icon("5d54ce87ea6f3d36b18bfd1948334e61c1d20174.svg");
    public static readonly Uri CounterMinus = Icon("49e2c4e9094b5ba5840fb8aba128ab3cfac8dbf3.svg");
    public static readonly Uri BoxMultiplier = Icon("4a85364b6c95520aa042e9075d65b40fbb9358ba.svg");
    public static readonly Uri BoxMultiplierGreen = Icon("BoxMultiplierGreen.svg");

    public static readonly Uri ToolbarInfo = Icon("bf2da1b6c9f459a36967580d4877d704b1a8bffd.svg");
    public static readonly Uri ToolbarEdit = Icon("e73ae91a4134fd08f08b889aace9c082a1a935e5.svg");
    public static readonly Uri ToolbarDelete = Icon("60a437e6774d7318d2d7b138cde8639083d10bef.svg");
    public static readonly Uri ToolbarHighlighter = Icon("756beb416c551bfabc11ad761e80e8bff33ed99f.svg");

    public static readonly Uri PriceDetailPrint = Icon("5580457ffd0cd16fa0e329aa646ee1ff6ea90304.svg");
    public static readonly Uri PriceDetailRotate = Icon("2736f963fb0006c6def9a988019d46719e936510.svg");
    public static readonly Uri PriceDetailAction = Icon("540fda616e3796b344c79bcb6adcf57a3353b427.svg");
    /// <summary>
    /// These three resolve under PriceDetailToolbar/, unlike the print, rotate and action icons
    /// above, which sit in the base folder.
    /// </summary>
    public static readonly Uri PriceDetailToolbarChevron = IconIn(PriceDetailToolbarRoot, "d88774b6ab5e9c02eb8d93a841dbd72dd2edd554.svg");
    public static readonly Uri PriceDetailToolbarCheckmark = IconIn(PriceDetailToolbarRoot, "7723c1d2b1e36456d9395ff4509ec8364687033a.svg");
    public static readonly Uri PriceDetailToolbarRotate = IconIn(PriceDetailToolbarRoot, "a77278bfd1c19d169887f8307682920ede46db4b.svg");

    public static readonly Uri FooterAlert = Icon("b301b8f6e247c24b8d7bed77fa31393410a3ec64.svg");

    public static readonly Uri FreeLabelFontMinus = IconIn(FreeLabelRoot, "FontSizeMinus.svg");
    public static readonly Uri FreeLabelFontPlus = IconIn(FreeLabelRoot, "FontSizePlus.svg");
    public static readonly Uri FreeLabelAlignLeft = IconIn(FreeLabelRoot, "AlignLeft.svg");
    public static readonly Uri FreeLabelAlignCenter = IconIn(FreeLabelRoot, "AlignCenter.svg");
    public static readonly Uri FreeLabelAlignRight = IconIn(FreeLabelRoot, "b2ab2321bf9ff2f754e25c59090bfaba98894d11.svg");
    public static readonly Uri FreeLabelReset = IconIn(FreeLabelRoot, "626373dcf2ba58a19a742b46e0f899a629a9eab5.svg");
    public static readonly Uri FreeLabelOpen = IconIn(FreeLabelRoot, "52b89c0d1bf34763fb805782e5337d2cb0e34f44.svg");
    public static readonly Uri FreeLabelSave = IconIn(FreeLabelRoot, "95dba071a4217bf3ea95f0c49d882980782d378f.svg");
    /// <summary>
    /// Uses Icon, not IconIn, so this free-label icon resolves in the base folder rather than in
    /// FreeLabel/.
    /// </summary>
    public static readonly Uri FreeLabelDropdown = Icon("848651430b20c2849cc71e4309d7c38dbf616baa.svg");

    /// <summary>
    /// Usage menu icons resolve under their own UsageMenu/ subfolder.
    /// </summary>
    public static readonly Uri UsageMenuCheckmark = IconIn(UsageMenuRoot, "0d8ea1f3b100ea710457b947f90d4332b9c268a3.svg");
    public static readonly Uri UsageMenuMoon = IconIn(UsageMenuRoot, "791f34e6db5e17905330486a794a068b6baaae29.svg");
    public static readonly Uri UsageMenuReset = IconIn(UsageMenuRoot, "efc7518296cea00f65deec159c74d612afebcdf8.svg");
}
