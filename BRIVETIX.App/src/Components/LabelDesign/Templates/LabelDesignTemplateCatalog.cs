/*
 * Holds a fixed catalog of built-in label templates for each label type, built once and then
 * served from static lists. Each builder goes through the sizes in Sizes and wraps a layout
 * factory in a template whose ID ends with that size's paper key, so a document is only created
 * when a template's CreateDocument runs. ForEtiketTuru picks a list by type, and its overload
 * reorders that list by paper size; ToInfos, Find and ResolveDefault all go through these two
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVETIX.App.Components.LabelDesign.Templates.Layouts;
using BRIVETIX.App.Models.LabelDesign;
using LayoutSize = BRIVETIX.App.Components.LabelDesign.Templates.Layouts.LabelLayoutSize;

namespace BRIVETIX.App.Components.LabelDesign.Templates;

/// <summary>Sabit etiket sablonlarinin kodda yasayan, degistirilemez katalogu.</summary>
public static class LabelDesignTemplateCatalog
{
    /// <summary>
    /// Static initializers run in textual order, so this array must stay above the list fields that
    /// loop over it; placed below them, the builders would see null.
    /// </summary>
    private static readonly LayoutSize[] Sizes = { LayoutSize.Size53, LayoutSize.Size54, LayoutSize.Size64 };

    /// <summary>
    /// Known types return the shared list. Any other type gets a fresh copy of the Majistral
    /// templates on every call, with "majistral" in each ID replaced by the type (so
    /// majistral-standart-K becomes recete-standart-K for type "recete") and each created
    /// document's EtiketTuru overwritten.
    /// </summary>
    public static IReadOnlyList<ILabelDesignSystemTemplate> ForEtiketTuru(string etiketTuru) => etiketTuru switch
    {
        "raf" => Raf,
        "serbest" => Serbest,
        "tarif" => Tarif,
        "fiyat" => Fiyat,
        "uvh" => Uvh,
        "emanet" => Emanet,
        "sonra-teslim" => SonraTeslim,
        "kargo" => Kargo,
        "majistral" => Majistral,
        _ => Majistral.Select(x => (ILabelDesignSystemTemplate)new LabelDesignFunctionalTemplate(
            x.TemplateId.Replace("majistral", etiketTuru, StringComparison.Ordinal),
            x.DisplayName, etiketTuru, x.Description, () => { var doc = x.CreateDocument(); doc.EtiketTuru = etiketTuru; return doc; })).ToList(),
    };

    /// <summary>Verilen kagit boyutuna uyan sablonlari once, kalanlari katalog sirasiyla dondurur.
    /// Hic eslesen yoksa katalog sirasi aynen doner.</summary>
    public static IReadOnlyList<ILabelDesignSystemTemplate> ForEtiketTuru(string etiketTuru, string? paperSizeKey)
    {
        var all = ForEtiketTuru(etiketTuru);
        // A null or blank key skips reordering.
        if (string.IsNullOrWhiteSpace(paperSizeKey)) return all;

        // Reading PaperSize builds a full document for every template on each call; the comparison
        // ignores case.
        var matching = all.Where(t => string.Equals(t.CreateDocument().PaperSize, paperSizeKey, StringComparison.OrdinalIgnoreCase)).ToList();
        if (matching.Count == 0) return all;

        // A stable partition by TemplateId: matching templates keep catalog order and go first,
        // then the rest in catalog order. For Tarif with the Size54 key, the three Size54 layouts
        // come first, followed by the Size53 and Size64 ones.
        var rest = all.Where(t => matching.All(m => m.TemplateId != t.TemplateId));
        return matching.Concat(rest).ToList();
    }

    public static IReadOnlyList<BRIVETIX.App.Helpers.LabelDesignTemplateInfo> ToInfos(string etiketTuru) =>
        ForEtiketTuru(etiketTuru).Select(t => t.ToInfo()).ToList();

    /// <summary>
    /// Exact, case-sensitive ID match that returns null when nothing matches; for an unknown type
    /// it searches the renamed IDs.
    /// </summary>
    public static ILabelDesignSystemTemplate? Find(string etiketTuru, string templateId) =>
        ForEtiketTuru(etiketTuru).FirstOrDefault(t => string.Equals(t.TemplateId, templateId, StringComparison.Ordinal));

    /// <summary>Yazdirma/onizleme: o etiket turunun ayni kagit boyutundaki ilk sabit sablonu,
    /// yoksa katalog sirasinin ilki.</summary>
    public static ILabelDesignSystemTemplate? ResolveDefault(string etiketTuru, string? paperSizeKey) =>
        ForEtiketTuru(etiketTuru, paperSizeKey).FirstOrDefault();

    /// <summary>
    /// Builds nine templates grouped by size in Sizes order, each group ordered Standart, Sade,
    /// Cizik; the description holds the size's numeric enum value.
    /// </summary>
    private static IReadOnlyList<ILabelDesignSystemTemplate> BuildTarif()
    {
        var list = new List<ILabelDesignSystemTemplate>();
        foreach (var size in Sizes)
        {
            var ps = PaperKey(size);
            list.Add(T($"tarif-standart-{ps}", $"Standart ({Label(size)})", "tarif", $"Tarif/{(int)size}/Standart", () => TarifLayouts.Standart(size)));
            list.Add(T($"tarif-sade-{ps}", $"Sade ({Label(size)})", "tarif", $"Tarif/{(int)size}/Sade", () => TarifLayouts.Sade(size)));
            list.Add(T($"tarif-cizik-{ps}", $"Çizik ({Label(size)})", "tarif", $"Tarif/{(int)size}/Cizik", () => TarifLayouts.Cizik(size)));
        }
        return list;
    }

    /// <summary>
    /// Builds six templates, Normal then Indirimli for each size.
    /// </summary>
    private static IReadOnlyList<ILabelDesignSystemTemplate> BuildRaf()
    {
        var list = new List<ILabelDesignSystemTemplate>();
        foreach (var size in Sizes)
        {
            var ps = PaperKey(size);
            list.Add(T($"raf-normal-{ps}", $"Raf barkodlu ({Label(size)})", "raf", $"Raf/bq/{(int)size}/Normal", () => RafLayouts.Normal(size)));
            list.Add(T($"raf-indirimli-{ps}", $"Raf indirimli ({Label(size)})", "raf", $"Raf/bq/{(int)size}/Indirimli", () => RafLayouts.Indirimli(size)));
        }
        return list;
    }

    /// <summary>
    /// Builds one template per size, with IDs such as fiyat-standart-&lt;paper key&gt;; the factory
    /// gets its size only when a document is created.
    /// </summary>
    private static IReadOnlyList<ILabelDesignSystemTemplate> BuildSized(string etiketTuru, string idPrefix, string displayPrefix, Func<LayoutSize, LabelDesignDocument> factory)
    {
        var list = new List<ILabelDesignSystemTemplate>();
        foreach (var size in Sizes)
        {
            var ps = PaperKey(size);
            list.Add(T($"{idPrefix}-{ps}", $"{displayPrefix} ({Label(size)})", etiketTuru, $"{Label(size)} — {displayPrefix}", () => factory(size)));
        }
        return list;
    }

    private static LabelDesignFunctionalTemplate T(string id, string name, string tur, string desc, Func<LabelDesignDocument> factory) =>
        new LabelDesignFunctionalTemplate(id, name, tur, desc, factory);

    /// <summary>
    /// Both helpers read the size's metrics spec, which gives the ID suffix and the name shown in
    /// parentheses.
    /// </summary>
    private static string PaperKey(LayoutSize size) => LabelLayoutMetrics.For(size).Spec.PaperSizeKey;
    private static string Label(LayoutSize size) => LabelLayoutMetrics.For(size).Spec.DisplayLabel;

    /// <summary>
    /// Each list is built once, and every lookup for that type gets back the same instance.
    /// </summary>
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> Tarif = BuildTarif();
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> Fiyat = BuildSized("fiyat", "fiyat-standart", "Fiyat", FiyatLayouts.Standart);
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> Uvh = BuildSized("uvh", "uvh-standart", "U.V.H", UvhLayouts.Standart);
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> Emanet = BuildSized("emanet", "emanet-standart", "Emanet", EmanetLayouts.Standart);
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> Serbest = BuildSized("serbest", "serbest-standart", "Serbest", SerbestLayouts.Standart);
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> Kargo = BuildSized("kargo", "kargo-standart", "Kargo", KargoLayouts.Standart);
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> Majistral = BuildSized("majistral", "majistral-standart", "Majistral", MajistralLayouts.Standart);
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> SonraTeslim = BuildSized("sonra-teslim", "sonra-teslim-standart", "Sıra / Sonra Teslim", SiraLayouts.Standart);
    private static readonly IReadOnlyList<ILabelDesignSystemTemplate> Raf = BuildRaf();
}
