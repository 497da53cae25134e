/*
 * What FreeLabelEtiketPageController needs from the label card of a free label page (raf, serbest,
 * kargo, majistral, yerli ürün): applying a design and saved content, capturing the design, the
 * content and the editor style for saving, and the document to print.
 */
using System.Windows;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets;

public interface IFreeLabelStandaloneCard
{
    string? DesignJson { get; }

    bool HasGondericiAliciComponent { get; }

    string CurrentFontFamily { get; }

    double CurrentFontSize { get; }

    TextAlignment CurrentTextAlignment { get; }

    void ApplyDesignDocument(LabelDesignDocument document);

    void ApplyContentXaml(string? xaml);

    void ApplyDualRoleContent(string? gondericiXaml, string? aliciXaml, bool preferGonderici);

    void ApplyEditorPrefs(string? fontFamily, double fontSize, string? textAlignment);

    string? CaptureContentXaml();

    string? CaptureGondericiContentXaml();

    string? CaptureAliciContentXaml();

    LabelDesignDocument? CapturePrintDocument(LabelDesignDocument? fallback = null);

    void ResetToPlaceholder();
}
