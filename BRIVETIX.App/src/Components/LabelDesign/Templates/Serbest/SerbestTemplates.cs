/*
 * Three "serbest" templates whose CreateDocument methods all end in the Size53 Serbest layout via
 * LabelDesignTemplateDocuments. The standard and compact templates return that layout as built,
 * while the blank one returns it with every element removed.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Serbest;

public sealed class SerbestStandartTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId =>
        "serbest-standart";

    public override string DisplayName =>
        "Standart sarı";

    public override string EtiketTuru =>
        "serbest";

    public override string Description =>
        "Metin + eczane başlığı";

    public override LabelDesignDocument CreateDocument() =>
        LabelDesignTemplateDocuments.SerbestStandart();
}

public sealed class SerbestKompaktTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId =>
        "serbest-kompakt";

    public override string DisplayName =>
        "Kompakt";

    public override string EtiketTuru =>
        "serbest";

    public override string Description =>
        "Daha küçük tuval";

    public override LabelDesignDocument CreateDocument() =>
        LabelDesignTemplateDocuments.SerbestKompakt();
}

public sealed class SerbestBosTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId =>
        "serbest-bos";

    public override string DisplayName =>
        "Boş tuval";

    public override string EtiketTuru =>
        "serbest";

    public override string Description =>
        "Sıfırdan tasarım";

    /// <summary>
    /// Uses Empty's default name, which matches this template's DisplayName "Boş tuval", so the
    /// blank document is named like the template. The kind argument is hard-coded and must stay
    /// equal to EtiketTuru above.
    /// </summary>
    public override LabelDesignDocument CreateDocument() =>
        LabelDesignTemplateDocuments.Empty("serbest");
}
