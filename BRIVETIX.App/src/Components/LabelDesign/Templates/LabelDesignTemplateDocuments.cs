/*
 * Gives the label designer its ready-made documents: each method picks a layout class and a
 * LabelLayoutSize, takes the document that layout builds, and sometimes overwrites its Name,
 * EtiketTuru or element texts before returning it. The template classes call these methods from
 * CreateDocument, so what a template shows is decided here.
 */
using BRIVETIX.App.Components.LabelDesign.Templates.Layouts;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates;

public static class LabelDesignTemplateDocuments
{
    /// <summary>
    /// Builds the Normal Raf layout at Size64, renames it, then writes the sample product and price
    /// into the elements whose BindingKey is exactly IlacAdi or Fiyat. The match is ordinal and
    /// case-sensitive, and other elements keep their layout text. If no element carries a key,
    /// nothing is written and no error is raised. For example, RafSablon1Template passes "Şablon
    /// 1", "PAROL 500 MG TABLET" and "49.90", and the price string lands in the Fiyat element
    /// unchanged.
    /// </summary>
    public static LabelDesignDocument RafShowcase(
        string name,
        string product,
        string price)
    {
        var document =
            RafLayouts.Normal(
                LabelLayoutSize.Size64);

        document.Name =
            name;

        foreach (var element in
                 document.Elements)
        {
            if (element.BindingKey == "IlacAdi")
                element.Text =
                    product;

            if (element.BindingKey == "Fiyat")
                element.Text =
                    price;
        }

        return document;
    }

    public static BRIVETIX.App.Models.LabelDesign.LabelDesignDocument SerbestStandart()
        => SerbestLayouts.Standart(BRIVETIX.App.Components.LabelDesign.Templates.Layouts.LabelLayoutSize.Size53);

    public static BRIVETIX.App.Models.LabelDesign.LabelDesignDocument SerbestKompakt()
        => SerbestLayouts.Standart(BRIVETIX.App.Components.LabelDesign.Templates.Layouts.LabelLayoutSize.Size53);
    // ── Formüler ve Fiyat ────────────────────────────────────────────────
    public static LabelDesignDocument TarifFiyatDetay() =>
        FiyatLayouts.Standart(LabelLayoutSize.Size64);

    // ── Tarif ────────────────────────────────────────────────────────────
    public static LabelDesignDocument TarifDetayli() =>
        TarifLayouts.Standart(LabelLayoutSize.Size64);

    public static LabelDesignDocument TarifBasit() =>
        TarifLayouts.Sade(LabelLayoutSize.Size64);

    /// <summary>
    /// Delegates to TarifDetayli, so both names yield the same TarifLayouts.Standart document at
    /// Size64.
    /// </summary>
    public static LabelDesignDocument TarifStandart() =>
        TarifDetayli();

    // ── UVH ──────────────────────────────────────────────────────────────
    public static LabelDesignDocument UvhStandart() =>
        UvhLayouts.Standart(LabelLayoutSize.Size64);

    public static LabelDesignDocument UvhBasit() =>
        UvhLayouts.Standart(LabelLayoutSize.Size53);

    // ── Emanet ───────────────────────────────────────────────────────────
    public static LabelDesignDocument EmanetStandart() =>
        EmanetLayouts.Standart(LabelLayoutSize.Size64);

    public static LabelDesignDocument EmanetBasit() =>
        EmanetLayouts.Standart(LabelLayoutSize.Size53);

    // ── Sonra Teslim ─────────────────────────────────────────────────────
    public static LabelDesignDocument SonraTeslimStandart() =>
        SiraLayouts.Standart(LabelLayoutSize.Size64);

    public static LabelDesignDocument SonraTeslimBasit() =>
        SiraLayouts.Standart(LabelLayoutSize.Size53);

    // ── Fiyat ────────────────────────────────────────────────────────────
    public static LabelDesignDocument FiyatStandart() =>
        FiyatLayouts.Standart(LabelLayoutSize.Size64);

    public static LabelDesignDocument FiyatBasit() =>
        FiyatLayouts.Standart(LabelLayoutSize.Size53);

    // ── Jenerik (MajistralLayouts) ────────────────────────────────────────
    public static LabelDesignDocument GenericStandart(string etiketTuru)
    {
        // Whatever EtiketTuru the Majistral layout sets is replaced by the caller's value, and the
        // name is always Standart whatever kind is passed.
        var doc = MajistralLayouts.Standart(LabelLayoutSize.Size64);
        doc.EtiketTuru = etiketTuru;
        doc.Name = "Standart";
        return doc;
    }

    // ── Kargo ────────────────────────────────────────────────────────────

    public static LabelDesignDocument KargoGondericiAlici() =>
        KargoLayouts.Standart(LabelLayoutSize.Size64);

    /// <summary>
    /// Returns exactly what GenericStandart returns, including the fixed name Standart.
    /// </summary>
    public static LabelDesignDocument GenericDetayli(string etiketTuru) =>
        GenericStandart(etiketTuru);

    public static LabelDesignDocument Empty(
        string etiketTuru,
        string name = "Boş tuval")
    {
        var doc = SerbestLayouts.Standart(LabelLayoutSize.Size53);

        doc.EtiketTuru = etiketTuru;
        doc.Name = name;
        // Clearing after the layout is built keeps the Size53 canvas while dropping all its
        // elements, so the result is a blank canvas tagged only with the given kind and name.
        doc.Elements.Clear();

        return doc;
    }
}
