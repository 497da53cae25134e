/*
 * A read-only description of a built-in label template with a ready document, as
 * LabelDesignTemplateCatalog.ToInfos hands them to the design dialogs.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Helpers;

public sealed class LabelDesignTemplateInfo
{
    public string Id { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string EtiketTuru { get; init; } = string.Empty;

    public string Description { get; init; } = string.Empty;

    public LabelDesignDocument Document { get; init; } = new();
}
