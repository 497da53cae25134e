/*
 * Two "tarif" templates, both at Size64, one built from TarifLayouts.Standart and one from
 * TarifLayouts.Sade; unlike the other template files, they call the layout class directly rather
 * than going through LabelDesignTemplateDocuments.
 */
using BRIVETIX.App.Components.LabelDesign.Templates.Layouts;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Tarif;

public sealed class TarifDetayliTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId =>
        "tarif-standart-60x40";

    public override string DisplayName =>
        "Standart (6×4)";

    public override string EtiketTuru =>
        "tarif";

    /// <summary>
    /// Follows the same slash-separated pattern that EmanetLayouts passes as the last argument of
    /// LabelLayoutBuilder.Create.
    /// </summary>
    public override string Description =>
        "Tarif/64/Standart";

    public override LabelDesignDocument CreateDocument() =>
        TarifLayouts.Standart(LabelLayoutSize.Size64);
}

public sealed class TarifBasitTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId =>
        "tarif-sade-60x40";

    public override string DisplayName =>
        "Sade (6×4)";

    public override string EtiketTuru =>
        "tarif";

    public override string Description =>
        "Tarif/64/Sade";

    public override LabelDesignDocument CreateDocument() =>
        TarifLayouts.Sade(LabelLayoutSize.Size64);
}
