/*
 * Three template classes serve any label type passed to their constructor: each keeps that type,
 * reports it as EtiketTuru and forwards it to a LabelDesignTemplateDocuments factory when
 * CreateDocument runs. Their TemplateIds append a fixed suffix to the type, so one type yields
 * three distinct ids; for example fiyat gives fiyat-standart, fiyat-detayli and fiyat-bos.
 */
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Generic;

public sealed class GenericStandartTemplate : LabelDesignSystemTemplateBase
{
    private readonly string _etiketTuru;

    public GenericStandartTemplate(string etiketTuru) => _etiketTuru = etiketTuru;

    /// <summary>
    /// A null type concatenates as empty, giving just -standart, and ids stay unique across types
    /// only while the passed types differ.
    /// </summary>
    public override string TemplateId => _etiketTuru + "-standart";
    public override string DisplayName => "Standart";
    public override string EtiketTuru => _etiketTuru;
    public override string Description => "Eczane başlığı + başlık";

    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.GenericStandart(_etiketTuru);
}

public sealed class GenericDetayliTemplate : LabelDesignSystemTemplateBase
{
    private readonly string _etiketTuru;

    public GenericDetayliTemplate(string etiketTuru) => _etiketTuru = etiketTuru;

    public override string TemplateId => _etiketTuru + "-detayli";
    public override string DisplayName => "Detaylı";
    public override string EtiketTuru => _etiketTuru;
    public override string Description => "Hasta + ilaç + kullanım";

    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.GenericDetayli(_etiketTuru);
}

public sealed class GenericBosTemplate : LabelDesignSystemTemplateBase
{
    private readonly string _etiketTuru;

    public GenericBosTemplate(string etiketTuru) => _etiketTuru = etiketTuru;

    public override string TemplateId => _etiketTuru + "-bos";
    public override string DisplayName => "Boş tuval";
    public override string EtiketTuru => _etiketTuru;
    public override string Description => "Sarı boş başlangıç";

    /// <summary>
    /// Uses the same factory and title as FiyatBosTemplate, so only the passed type changes the
    /// resulting document.
    /// </summary>
    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.Empty(_etiketTuru, "Boş tuval");
}
