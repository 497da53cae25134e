/*
 * Defines the two fixed templates for the emanet label type; both hardcode their id and display
 * strings and return a document from their LabelDesignTemplateDocuments factory each time
 * CreateDocument runs.
 */
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Emanet;

public sealed class EmanetStandartTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "emanet-standart";
    public override string DisplayName => "Standart emanet";
    public override string EtiketTuru => "emanet";
    public override string Description => "Eczane, ilaç, uyarı ve yazdırma açıklaması";

    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.EmanetStandart();
}

/// <summary>
/// Differs from EmanetStandartTemplate only in its strings and in calling the EmanetBasit factory.
/// </summary>
public sealed class EmanetBasitTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "emanet-basit";
    public override string DisplayName => "Basit emanet";
    public override string EtiketTuru => "emanet";
    public override string Description => "İlaç adı + teslim tarihi ifadesi";

    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.EmanetBasit();
}
