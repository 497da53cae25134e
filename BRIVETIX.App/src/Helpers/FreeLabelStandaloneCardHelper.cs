/*
 * Moves text and styling between a label design document and the screen's editing surface, and
 * builds the design used for printing. The surface is either a canvas view or a RichTextBox.
 * ApplyDesignDocument clones the saved design, paints the surface background and loads the primary
 * editable element into the toolbar or the editor. SyncEditorIntoLiveDocument and
 * CapturePrintDocument write the editor's text and style back into a design. Toolbar updates go
 * through caller callbacks wrapped in setSyncing(true) and setSyncing(false), so callers can
 * ignore change events that they raise themselves.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Helpers;

/// <summary>Serbest basit / standart etiket ekranlarında ortak metin ve kanvas işlemleri.</summary>
public static class FreeLabelStandaloneCardHelper
{
    /// <summary>
    /// Returns the GondericiAlici element with the smallest ZIndex, or null when there is none;
    /// elements with equal ZIndex keep their list order because OrderBy is stable.
    /// </summary>
    public static LabelDesignElement? FindGondericiAliciElement(LabelDesignDocument document) =>
        document.Elements
            .Where(e => e.Type == LabelDesignElementType.GondericiAlici)
            .OrderBy(e => e.ZIndex)
            .FirstOrDefault();

    public static bool HasGondericiAlici(LabelDesignDocument document) => FindGondericiAliciElement(document) != null;

    /// <summary>
    /// Picks the element the editor works on: GondericiAlici first, then the lowest-ZIndex Text,
    /// then the lowest-ZIndex FirmaBilgi, and null when none exist. Freetext and HizliEtiket
    /// elements are never chosen here, even though IsTextEditable and SyncEditorIntoLiveDocument
    /// accept them.
    /// </summary>
    public static LabelDesignElement? FindPrimaryEditableElement(LabelDesignDocument document) =>
        FindGondericiAliciElement(document)
        ?? document.Elements.Where(e => e.Type == LabelDesignElementType.Text).OrderBy(e => e.ZIndex).FirstOrDefault()
        ?? document.Elements.Where(e => e.Type == LabelDesignElementType.FirmaBilgi).OrderBy(e => e.ZIndex).FirstOrDefault();

    /// <summary>
    /// Saves the whole content, start to end, as XAML into memory and decodes the bytes as UTF-8,
    /// the same encoding ApplyDocumentXaml uses to read it back.
    /// </summary>
    public static string CaptureDocumentXaml(FlowDocument document)
    {
        var range = new TextRange(document.ContentStart, document.ContentEnd);
        using var ms = new MemoryStream();
        range.Save(ms, DataFormats.Xaml);
        return Encoding.UTF8.GetString(ms.ToArray());
    }

    public static void ApplyDocumentXaml(System.Windows.Controls.RichTextBox editor, string xaml)
    {
        // Blank input leaves the editor content as it is instead of clearing it.
        if (string.IsNullOrWhiteSpace(xaml))
            return;

        // A load error is caught here and the editor keeps whatever it held, so callers never
        // receive an exception from this method.
        try
        {
            using var ms = new MemoryStream(Encoding.UTF8.GetBytes(xaml));
            var range = new TextRange(editor.Document.ContentStart, editor.Document.ContentEnd);
            range.Load(ms, DataFormats.Xaml);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces the editor content with one paragraph styled from styleSource and pushes that style
    /// to the toolbar. The setters and syncUi run under setSyncing(true), and the finally block
    /// resets the flag even if a setter throws.
    /// </summary>
    public static void ApplyPlainTextToEditor(
        System.Windows.Controls.RichTextBox editor,
        string text,
        LabelDesignElement styleSource,
        Action<double> setFontSize,
        Action<TextAlignment> setAlignment,
        Action syncUi,
        Action<bool> setSyncing)
    {
        // A blank string becomes a single space, so the paragraph is never empty.
        var safe = string.IsNullOrWhiteSpace(text) ? " " : text;
        setSyncing(true);
        try
        {
            editor.Document.Blocks.Clear();
            // The match ignores case, so "left" and the "Left" written by
            // ApplyToolbarStyleToElement both map to Left; any other value, such as "Justify",
            // falls back to Center.
            var alignment = styleSource.TextAlignment.ToLowerInvariant() switch
            {
                "left" => TextAlignment.Left,
                "right" => TextAlignment.Right,
                _ => TextAlignment.Center
            };
            // Missing style values fall back to Segoe UI, 14 points and a black brush; a FontSize
            // of 0 or below counts as missing, so 0 gives 14.
            var paragraph = new Paragraph(new Run(safe))
            {
                TextAlignment = alignment,
                FontFamily = new FontFamily(string.IsNullOrWhiteSpace(styleSource.FontFamily) ? "Segoe UI" : styleSource.FontFamily),
                FontSize = styleSource.FontSize > 0 ? styleSource.FontSize : 14,
                FontWeight = styleSource.IsBold ? FontWeights.Bold : FontWeights.Normal,
                FontStyle = styleSource.IsItalic ? FontStyles.Italic : FontStyles.Normal,
                Foreground = LabelDesignBrushHelper.Parse(styleSource.Foreground, System.Windows.Media.Brushes.Black),
                Margin = new Thickness(0)
            };
            editor.Document.Blocks.Add(paragraph);
            // RichTextBox'in belgeye ekledigi kenar boslugunu sifirla.
            editor.Document.PagePadding = new Thickness(0);
            // Passes the paragraph's resolved size, so the toolbar shows 14 when styleSource had
            // no usable size.
            setFontSize(paragraph.FontSize);
            setAlignment(alignment);
            syncUi();
        }
        finally
        {
            setSyncing(false);
        }
    }

    /// <summary>Kaydedilmiş tasarımı canlı canvas’ta çizer.</summary>
    public static LabelDesignDocument ApplyDesignDocument(
        LabelDesignDocument document,
        System.Windows.Controls.Border contentSurface,
        LabelDesignCanvasView canvasView,
        Action<double> setFontSize,
        Action<TextAlignment> setAlignment,
        Action syncUi,
        Action<bool> setSyncing,
        bool preferGondericiRole = true)
    {
        // Works on a clone, so the BindingKey assignment below never changes the caller's
        // document; the clone is returned and is the document the canvas edits.
        var cloned = LabelDesignJson.Clone(document);
        // Parse receives the usage-yellow token brush as its fallback for the canvas background.
        contentSurface.Background = LabelDesignBrushHelper.Parse(cloned.Canvas.Background, TarifEtiketiLabelTokens.UsageYellowBackgroundBrush);

        // Canvas setup runs only once per canvas instance; see EnsureCanvasConfigured.
        EnsureCanvasConfigured(canvasView);
        canvasView.BindDocument(cloned);
        canvasView.Visibility = Visibility.Visible;

        var popupElement = FindPrimaryEditableElement(cloned);
        // With nothing editable, the toolbar is reset to 14 points and centered, under the same
        // syncing guard as the other paths.
        if (popupElement == null)
        {
            setSyncing(true);
            try
            {
                setFontSize(14);
                setAlignment(TextAlignment.Center);
                syncUi();
            }
            finally
            {
                setSyncing(false);
            }

            return cloned;
        }

        // The GondericiAlici element records which role is being edited: true sets "Gonderici" and
        // false sets "Alici". SyncEditorIntoLiveDocument later reads this key to choose between
        // Text and TextSecondary.
        if (popupElement.Type == LabelDesignElementType.GondericiAlici)
        {
            popupElement.BindingKey = preferGondericiRole ? "Gonderici" : "Alici";
        }

        // In canvas mode only the toolbar is loaded, because the canvas draws the element text
        // itself.
        LoadToolbarFromElement(popupElement, setFontSize, setAlignment, syncUi, setSyncing);
        return cloned;
    }

    /// <summary>Canvas varsa; yoksa düz text modu.</summary>
    public static LabelDesignDocument ApplyDesignDocument(
        LabelDesignDocument document,
        System.Windows.Controls.Border contentSurface,
        System.Windows.Controls.RichTextBox editor,
        LabelDesignCanvasView? canvasView,
        Action<double> setFontSize,
        Action<TextAlignment> setAlignment,
        Action syncUi,
        Action<bool> setSyncing,
        bool preferGondericiRole = true)
    {
        // A non-null canvas takes the canvas path and hides the RichTextBox; otherwise the editor
        // shows one element as plain text.
        if (canvasView != null)
        {
            var applied = ApplyDesignDocument(document, contentSurface, canvasView, setFontSize, setAlignment, syncUi, setSyncing,
                preferGondericiRole);
            editor.Visibility = Visibility.Collapsed;
            return applied;
        }

        var cloned = LabelDesignJson.Clone(document);
        contentSurface.Background = LabelDesignBrushHelper.Parse(cloned.Canvas.Background, TarifEtiketiLabelTokens.UsageYellowBackgroundBrush);

        var popupElement = FindPrimaryEditableElement(cloned);

        if (popupElement == null)
        {
            // With no editable element, the editor gets a single space in default styling, and the
            // clone is returned without any element being added.
            ApplyPlainTextToEditor(editor, " ", new LabelDesignElement
            {
                Type = LabelDesignElementType.Text,
                FontFamily = "Segoe UI",
                FontSize = 14,
                TextAlignment = "center",
                Foreground = "#000000"
            }, setFontSize, setAlignment, syncUi, setSyncing);
            return cloned;
        }

        if (popupElement.Type == LabelDesignElementType.GondericiAlici)
        {
            popupElement.BindingKey = preferGondericiRole ? "Gonderici" : "Alici";
        }

        // For GondericiAlici the role chooses Text or TextSecondary, while the element itself
        // supplies font, size, weight, color and alignment.
        ApplyPlainTextToEditor(editor,
            ResolveEditableText(popupElement, preferGonderici: preferGondericiRole),
            popupElement,
            setFontSize,
            setAlignment,
            syncUi,
            setSyncing);
        return cloned;
    }

    public static void ApplyDesignDocument(
        LabelDesignDocument document,
        System.Windows.Controls.Border contentSurface,
        System.Windows.Controls.RichTextBox editor,
        Action<double> setFontSize,
        Action<TextAlignment> setAlignment,
        Action syncUi,
        Action<bool> setSyncing,
        bool preferGondericiRole = true)
    {
        // This editor-only overload passes a null canvas and discards the returned clone.
        ApplyDesignDocument(document, contentSurface, editor, null, setFontSize, setAlignment, syncUi, setSyncing, preferGondericiRole);
    }

    /// <summary>
    /// Copies the element's size (14 when it is 0 or below) and its alignment to the toolbar under
    /// the syncing guard. The alignment is parsed by LabelDesignElementTextLayout.ParseAlign, not
    /// by the local switch in ApplyPlainTextToEditor.
    /// </summary>
    public static void LoadToolbarFromElement(
        LabelDesignElement element,
        Action<double> setFontSize,
        Action<TextAlignment> setAlignment,
        Action syncUi,
        Action<bool> setSyncing)
    {
        setSyncing(true);
        try
        {
            setFontSize(element.FontSize > 0 ? element.FontSize : 14);
            setAlignment(LabelDesignElementTextLayout.ParseAlign(element.TextAlignment));
            syncUi();
        }
        finally
        {
            setSyncing(false);
        }
    }

    /// <summary>
    /// Writes toolbar values onto an element. Alignment is stored as "Left", "Right" or "Center",
    /// and Justify is stored as "Center".
    /// </summary>
    public static void ApplyToolbarStyleToElement(
        LabelDesignElement element,
        double fontSize,
        TextAlignment alignment,
        string fontFamily,
        bool isBold,
        bool isItalic)
    {
        element.FontSize = fontSize;
        element.FontFamily = fontFamily;
        element.TextAlignment = alignment switch
        {
            TextAlignment.Left => nameof(TextAlignment.Left),
            TextAlignment.Right => nameof(TextAlignment.Right),
            _ => nameof(TextAlignment.Center)
        };
        element.IsBold = isBold;
        element.IsItalic = isItalic;
    }

    /// <summary>
    /// Wraps plain text in a one-paragraph FlowDocument and saves it the same way as editor
    /// content; null becomes an empty run.
    /// </summary>
    public static string CapturePlainTextAsXaml(string plainText)
    {
        var doc = new FlowDocument(new Paragraph(new Run(plainText ?? string.Empty)));
        return CaptureDocumentXaml(doc);
    }

    /// <summary>
    /// Loads the XAML into a detached RichTextBox and returns its text with CRLF normalized and
    /// trailing line breaks removed; blank input returns an empty string.
    /// </summary>
    public static string ExtractPlainTextFromXaml(string? xaml)
    {
        if (string.IsNullOrWhiteSpace(xaml))
            return string.Empty;

        try
        {
            var rtb = new System.Windows.Controls.RichTextBox();
            ApplyDocumentXaml(rtb, xaml);
            return ExtractPlainText(rtb.Document);
        }
        catch
        {
            // If creating the RichTextBox throws, the raw XAML string is returned unchanged.
            return xaml;
        }
    }

    /// <summary>
    /// Writes the editor's text and style into liveDocument in place. A GondericiAlici target, or
    /// the document's first GondericiAlici when no target is given, takes priority. Any other
    /// target, or the primary element, is updated only if its type is one of the four text kinds.
    /// </summary>
    public static void SyncEditorIntoLiveDocument(
        LabelDesignDocument liveDocument,
        FlowDocument editorDocument,
        double currentFontSize,
        TextAlignment currentAlignment,
        string fontFamily,
        bool? isGondericiSelected = null,
        LabelDesignElement? targetElement = null)
    {
        var plainText = ExtractPlainText(editorDocument);
        var genel = targetElement?.Type == LabelDesignElementType.GondericiAlici
            ? targetElement
            : FindGondericiAliciElement(liveDocument);

        // A targetElement that is not GondericiAlici skips this branch even when the document has
        // a GondericiAlici element, because genel then differs from the target.
        if (genel != null && (targetElement == null || ReferenceEquals(targetElement, genel)))
        {
            // An explicit isGondericiSelected wins. When it is null, the current BindingKey
            // decides, and any key that IsAlici rejects counts as Gonderici. Gonderici text goes
            // to Text and Alici text to TextSecondary, so switching roles keeps the other side's
            // text.
            if (isGondericiSelected ?? !LabelDesignGondericiAliciRoles.IsAlici(genel.BindingKey))
            {
                genel.Text = plainText;
                genel.BindingKey = "Gonderici";
            }
            else
            {
                genel.TextSecondary = plainText;
                genel.BindingKey = "Alici";
            }

            ApplyEditorStyleToElement(genel, editorDocument, currentFontSize, currentAlignment, fontFamily);
            return;
        }

        var mainText = targetElement ?? FindPrimaryEditableElement(liveDocument);
        // Any other element type, or no element at all, leaves the document untouched.
        if (mainText == null || (mainText.Type != LabelDesignElementType.Text &&
                                 mainText.Type != LabelDesignElementType.Freetext &&
                                 mainText.Type != LabelDesignElementType.FirmaBilgi &&
                                 mainText.Type != LabelDesignElementType.HizliEtiket))
            return;

        mainText.Text = plainText;
        ApplyEditorStyleToElement(mainText, editorDocument, currentFontSize, currentAlignment, fontFamily);
    }

    /// <summary>
    /// Returns false for null, because a null Type matches none of the patterns.
    /// </summary>
    public static bool IsTextEditable(LabelDesignElement? element) =>
        element?.Type is LabelDesignElementType.Text
            or LabelDesignElementType.Freetext
            or LabelDesignElementType.FirmaBilgi
            or LabelDesignElementType.HizliEtiket;

    /// <summary>
    /// Blank text on the chosen side yields a single space, the same placeholder
    /// ApplyPlainTextToEditor uses.
    /// </summary>
    public static string ResolveEditableText(LabelDesignElement element, bool preferGonderici = true)
    {
        if (element.Type == LabelDesignElementType.GondericiAlici)
        {
            if (!preferGonderici)
                return string.IsNullOrWhiteSpace(element.TextSecondary) ? " " : element.TextSecondary;

            return string.IsNullOrWhiteSpace(element.Text) ? " " : element.Text;
        }

        return string.IsNullOrWhiteSpace(element.Text) ? " " : element.Text;
    }

    /// <summary>
    /// TextRange text ends with a paragraph break, so CRLF becomes LF and trailing CR and LF
    /// characters are cut; for example, "a\r\nb\r\n" becomes "a\nb".
    /// </summary>
    public static string ExtractPlainText(FlowDocument editorDocument) =>
        new TextRange(editorDocument.ContentStart, editorDocument.ContentEnd).Text
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .TrimEnd('\r', '\n');

    /// <summary>
    /// Returns a design without any editor input. The order is: a clone of the live document if
    /// given; else the design from the JSON; else a clone of fallbackDesign; else the
    /// SerbestStandart template. The JSON is tried before fallbackDesign.
    /// </summary>
    public static LabelDesignDocument CapturePrintDocument(
        LabelDesignDocument? liveDocument,
        LabelDesignDocument? fallbackDesign = null,
        string? designJson = null)
    {
        if (liveDocument != null)
            return LabelDesignJson.Clone(liveDocument);

        var design = LabelDesignJson.Deserialize(designJson)
                     ?? (fallbackDesign != null ? LabelDesignJson.Clone(fallbackDesign) : null)
                     ?? BRIVETIX.App.Components.LabelDesign.Templates.LabelDesignTemplateDocuments.SerbestStandart();
        return design;
    }

    public static LabelDesignDocument CapturePrintDocument(
        string? designJson,
        FlowDocument editorDocument,
        double currentFontSize,
        TextAlignment currentAlignment,
        string fontFamily,
        LabelDesignDocument? fallbackDesign = null,
        bool? isGondericiSelected = null,
        LabelDesignDocument? liveDocument = null,
        LabelDesignElement? targetElement = null)
    {
        // An empty editor with a live document gives nothing to merge, so the live clone is
        // returned directly.
        if (liveDocument != null && editorDocument.Blocks.Count == 0)
            return CapturePrintDocument(liveDocument, fallbackDesign, designJson);

        // Uses the same source order as the overload above, and the result is a fresh copy the
        // caller owns.
        var design = liveDocument != null
            ? LabelDesignJson.Clone(liveDocument)
            : LabelDesignJson.Deserialize(designJson)
              ?? (fallbackDesign != null ? LabelDesignJson.Clone(fallbackDesign) : null)
              ?? BRIVETIX.App.Components.LabelDesign.Templates.LabelDesignTemplateDocuments.SerbestStandart();

        LabelDesignElement? syncTarget = null;
        // targetElement belongs to the live document, so its counterpart in the copy is found by a
        // matching non-empty Id, or else by the same Type with X and Y within 0.01. If neither
        // matches, syncTarget stays null and the default element search is used.
        if (targetElement != null)
        {
            syncTarget = design.Elements.FirstOrDefault(e => e.Id == targetElement.Id && !string.IsNullOrEmpty(e.Id))
                         ?? design.Elements.FirstOrDefault(e => e.Type == targetElement.Type
                             && Math.Abs(e.X - targetElement.X) < 0.01
                             && Math.Abs(e.Y - targetElement.Y) < 0.01);
        }

        SyncEditorIntoLiveDocument(design, editorDocument, currentFontSize, currentAlignment, fontFamily, isGondericiSelected,
            syncTarget);

        // When the design has no element the editor can write to, a Text element is added with a
        // 16-unit left inset, a 28-unit top inset and 40 as each side's minimum. For a 300 by 200
        // canvas it sits at (16, 28) and measures 268 by 152.
        if (FindPrimaryEditableElement(design) == null && FindGondericiAliciElement(design) == null
            && !IsTextEditable(syncTarget))
        {
            var element = new LabelDesignElement
            {
                Type = LabelDesignElementType.Text,
                Name = "Ana metin",
                X = 16,
                Y = 28,
                Width = Math.Max(40, design.Canvas.Width - 32),
                Height = Math.Max(40, design.Canvas.Height - 48),
                ZIndex = 2,
                Text = ExtractPlainText(editorDocument)
            };
            ApplyEditorStyleToElement(element, editorDocument, currentFontSize, currentAlignment, fontFamily);
            design.Elements.Add(element);
        }

        return design;
    }

    /// <summary>
    /// The Tag marker makes this run only once per canvas: the inline-editor setup, the 4-unit
    /// margin and the centering happen only the first time a canvas is passed in.
    /// </summary>
    private static void EnsureCanvasConfigured(LabelDesignCanvasView canvas)
    {
        if (canvas.Tag as string == "free-label-editor")
            return;

        canvas.ConfigureAsInlineEditor();
        canvas.Tag = "free-label-editor";
        canvas.Margin = new Thickness(4);
        canvas.VerticalAlignment = VerticalAlignment.Center;
        canvas.HorizontalAlignment = HorizontalAlignment.Center;
    }

    /// <summary>
    /// Stores alignment in the same "Left", "Right" or "Center" form as ApplyToolbarStyleToElement,
    /// and copies size and family from the toolbar values.
    /// </summary>
    private static void ApplyEditorStyleToElement(LabelDesignElement mainText, FlowDocument editorDocument,
        double currentFontSize, TextAlignment currentAlignment, string fontFamily)
    {
        mainText.FontSize = currentFontSize;
        mainText.FontFamily = fontFamily;
        mainText.TextAlignment = currentAlignment switch
        {
            TextAlignment.Left => nameof(TextAlignment.Left),
            TextAlignment.Right => nameof(TextAlignment.Right),
            _ => nameof(TextAlignment.Center)
        };

        // Bold and italic are read across the whole range. With mixed formatting, WPF returns
        // DependencyProperty.UnsetValue, which matches neither pattern, so text that is only
        // partly bold is saved as not bold.
        var range = new TextRange(editorDocument.ContentStart, editorDocument.ContentEnd);
        var wObj  = range.GetPropertyValue(TextElement.FontWeightProperty);
        mainText.IsBold  = wObj is FontWeight bw && bw == FontWeights.Bold;
        var sObj  = range.GetPropertyValue(TextElement.FontStyleProperty);
        mainText.IsItalic = sObj is FontStyle bs && bs == FontStyles.Italic;
    }
}
