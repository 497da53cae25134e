/*
 * Two "uvh" templates that differ only in canvas size: each CreateDocument goes through
 * LabelDesignTemplateDocuments, which builds UvhLayouts.Standart at Size64 for the standard one
 * and Size53 for the basic one.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Uvh;

public sealed class UvhStandartTemplate : LabelDesignSystemTemplateBase
{
    /// <summary>
    /// TemplateId is what tells the two apart, since their EtiketTuru is the same.
    /// </summary>
    public override string TemplateId =>
        "uvh-standart";

    public override string DisplayName =>
        "Standart U.V.H";

    public override string EtiketTuru =>
        "uvh";

    public override string Description =>
        "Hasta, ilaç adı ve U.V.H açıklaması";

    public override LabelDesignDocument CreateDocument() =>
        LabelDesignTemplateDocuments.UvhStandart();
}

public sealed class UvhBasitTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId =>
        "uvh-basit";

    public override string DisplayName =>
        "Basit U.V.H";

    public override string EtiketTuru =>
        "uvh";

    public override string Description =>
        "İlaç adı + U.V.H notu";

    public override LabelDesignDocument CreateDocument() =>
        LabelDesignTemplateDocuments.UvhBasit();
}
