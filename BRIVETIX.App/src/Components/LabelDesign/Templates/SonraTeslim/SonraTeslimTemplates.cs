/*
 * Two "sonra-teslim" templates that differ only in canvas size: both CreateDocument calls go
 * through LabelDesignTemplateDocuments to SiraLayouts.Standart, at Size64 for the standard
 * template and Size53 for the basic one. Their TemplateId values must stay distinct, because the
 * kind and the layout method are shared.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.SonraTeslim;

public sealed class SonraTeslimStandartTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId =>
        "sonra-teslim-standart";

    public override string DisplayName =>
        "Standart sonra teslim";

    public override string EtiketTuru =>
        "sonra-teslim";

    public override string Description =>
        "Sıra no, hasta, ilaç listesi ve kalan ödeme";

    public override LabelDesignDocument CreateDocument() =>
        LabelDesignTemplateDocuments.SonraTeslimStandart();
}

public sealed class SonraTeslimBasitTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId =>
        "sonra-teslim-basit";

    public override string DisplayName =>
        "Basit sonra teslim";

    public override string EtiketTuru =>
        "sonra-teslim";

    public override string Description =>
        "Sıra no + hasta + ilaç satırları";

    /// <summary>
    /// Basic variant: the same SiraLayouts.Standart layout, only at Size53.
    /// </summary>
    public override LabelDesignDocument CreateDocument() =>
        LabelDesignTemplateDocuments.SonraTeslimBasit();
}
