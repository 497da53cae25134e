/*
 * Four "raf" templates that share kind, description and layout and differ only in id, display name
 * and the sample product and price they pass to RafShowcase. Each CreateDocument builds the Size64
 * Normal Raf layout, names the document after the template's DisplayName and fills the IlacAdi and
 * Fiyat elements with its sample values.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Raf;

public sealed class RafSablon1Template : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "raf-sablon-1";

    public override string DisplayName => "Şablon 1";

    public override string EtiketTuru => "raf";

    public override string Description => "Raf • 60x40 mm";

    public override LabelDesignDocument CreateDocument()
    {
        // The price is passed as text and written into the element as is, so "49.90" keeps its dot
        // and two decimals regardless of the current culture.
        return LabelDesignTemplateDocuments.RafShowcase(
            DisplayName,
            "PAROL 500 MG TABLET",
            "49.90");
    }
}

public sealed class RafSablon2Template : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "raf-sablon-2";

    public override string DisplayName => "Şablon 2";

    public override string EtiketTuru => "raf";

    public override string Description => "Raf • 60x40 mm";

    public override LabelDesignDocument CreateDocument()
    {
        // Only the samples differ from Şablon 1; the layout is the same Size64 document.
        return LabelDesignTemplateDocuments.RafShowcase(
            DisplayName,
            "AUGMENTIN 1000 MG",
            "89.50");
    }
}

public sealed class RafSablon3Template : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "raf-sablon-3";

    public override string DisplayName => "Şablon 3";

    public override string EtiketTuru => "raf";

    public override string Description => "Raf • 60x40 mm";

    public override LabelDesignDocument CreateDocument()
    {
        return LabelDesignTemplateDocuments.RafShowcase(
            DisplayName,
            "MAJEZIK 100 MG",
            "64.75");
    }
}

public sealed class RafSablon4Template : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "raf-sablon-4";

    public override string DisplayName => "Şablon 4";

    public override string EtiketTuru => "raf";

    public override string Description => "Raf • 60x40 mm";

    public override LabelDesignDocument CreateDocument()
    {
        return LabelDesignTemplateDocuments.RafShowcase(
            DisplayName,
            "CORASPIN 100 MG",
            "32.90");
    }
}
