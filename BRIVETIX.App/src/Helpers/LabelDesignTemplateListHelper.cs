/*
 * Builds the template list a label page offers for one label type: the built-in templates of
 * LabelDesignTemplateCatalog first, those of the printer's label size (Yazici.EtiketBoyutu,
 * workstation scope) ahead of the rest, then the pharmacy's own templates from their settings JSON,
 * newest first. ResolveActive picks the entry with the given id, or the first one.
 */
using BRIVETIX.App.Components.LabelDesign.Templates;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignTemplateListHelper
{
    public static IReadOnlyList<LabelDesignSelectableTemplate> ForEtiketTuru(string etiketTuru, string? userTemplatesJson)
    {
        var list = LabelDesignTemplateCatalog.ForEtiketTuru(
                etiketTuru,
                AppContext.Current.Ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.EtiketBoyutu"))
            .Select(t => new LabelDesignSelectableTemplate
            {
                Id = t.TemplateId,
                Name = t.DisplayName,
                EtiketTuru = etiketTuru,
                IsSystem = true,
                Description = t.Description,
                SizeLabel = LabelDesignPaperSizes.FormatDocumentSize(t.CreateDocument()),
                CreateDocument = t.CreateDocument
            })
            .ToList();

        foreach (var user in LabelDesignUserTemplateJson.DeserializeList(userTemplatesJson).OrderByDescending(u => u.UpdatedAt))
        {
            list.Add(new LabelDesignSelectableTemplate
            {
                Id = user.Id,
                Name = user.Name,
                EtiketTuru = etiketTuru,
                IsSystem = false,
                Description = user.Description,
                SizeLabel = LabelDesignPaperSizes.FormatDocumentSize(user.Document),
                UpdatedAt = user.UpdatedAt,
                PreviewImageBase64 = user.PreviewImageBase64,
                CreateDocument = () =>
                {
                    // Each call returns its own copy, so an edited design never changes the stored one.
                    var doc = LabelDesignJson.Clone(user.Document);
                    doc.EtiketTuru = etiketTuru;
                    return doc;
                }
            });
        }

        return list;
    }

    /// <summary>
    /// An id that matches no entry (or none given) falls back to the first entry; only an empty list
    /// gives null.
    /// </summary>
    public static LabelDesignSelectableTemplate? ResolveActive(IReadOnlyList<LabelDesignSelectableTemplate> templates, string? activeId) =>
        templates.FirstOrDefault(t => string.Equals(t.Id, activeId, StringComparison.Ordinal))
        ?? templates.FirstOrDefault();
}
