/*
 * Exposes one system template for the kargo label type whose CreateDocument returns the document
 * from LabelDesignTemplateDocuments.KargoGondericiAlici; its other members are constant strings.
 */
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Kargo;

public sealed class KargoGondericiAliciTemplate : LabelDesignSystemTemplateBase
{
    public override string TemplateId => "kargo-gonderici-alici";
    public override string DisplayName => "Gönderici / Alıcı";
    public override string EtiketTuru => "kargo";
    public override string Description => "Gönderici ve alıcı metinleri + toggle";

    public override LabelDesignDocument CreateDocument()
        => LabelDesignTemplateDocuments.KargoGondericiAlici();
}
