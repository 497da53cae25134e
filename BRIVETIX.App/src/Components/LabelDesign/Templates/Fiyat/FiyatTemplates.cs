/*
 * Fixed fiyat-type templates: each class hardcodes its id, display strings and type, and builds a
 * new document from a LabelDesignTemplateDocuments factory on every CreateDocument call.
 */
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Fiyat;

public sealed class FiyatDetayTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "fiyat-detay";
    public override string DisplayName => "Fiyat detay";
    public override string EtiketTuru => "fiyat";
    public override string Description => "Eczane + fiyat / katılım tablosu";

    /// <summary>
    /// Builds from the FiyatStandart factory, not from one named after detay.
    /// </summary>
    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.FiyatStandart();
}

public sealed class FiyatBasitTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "fiyat-basit";
    public override string DisplayName => "Basit fiyat";
    public override string EtiketTuru => "fiyat";
    public override string Description => "Hasta + toplam";

    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.FiyatBasit();
}

/// <summary>
/// Its id and document match those of GenericBosTemplate constructed with fiyat, which also yields
/// fiyat-bos and calls Empty with the same two arguments.
/// </summary>
public sealed class FiyatBosTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "fiyat-bos";
    public override string DisplayName => "Boş tuval";
    public override string EtiketTuru => "fiyat";
    public override string Description => "Sarı boş başlangıç";

    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.Empty("fiyat", "Boş tuval");
}
