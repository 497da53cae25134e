/*
 * Edits one free-text label in a rich text editor under a pharmacy header, and converts between
 * that editor and a label design document. ApplyDesignDocument stores the design as JSON and fills
 * the header and editor from it. CapturePrintDocument starts again from that JSON and writes the
 * edited text and formatting back into it. Setting Label resets the editor to placeholder text
 * instead. The _syncingUi flag is shared by every code path that rebuilds the editor or moves the
 * font selection. While it is set, the selection and font callbacks do nothing, so changes made by
 * code are not taken as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Components.LabelDesign.Templates;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Forms;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiFreeLabelCard : UserControl
{
    /// <summary>
    /// Each non-null value assigned here goes through OnLabelChanged to ApplyLabel, which replaces
    /// whatever the editor holds.
    /// </summary>
    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(
        nameof(Label),
        typeof(TarifEtiketiLabelModel),
        typeof(TarifEtiketiFreeLabelCard),
        new PropertyMetadata(null, OnLabelChanged));

    private static readonly System.Windows.Media.FontFamily DefaultFontFamily = new("Segoe UI");

    /// <summary>
    /// Lists the system font names in the same order as the FontSelect items, so a SelectedIndex is
    /// also an index into this list.
    /// </summary>
    private readonly List<string> _fontNames = [];
    /// <summary>
    /// True while code rebuilds the editor or sets FontSelect. Editor_SelectionChanged and
    /// OnFontSelectionChanged return early while it is true.
    /// </summary>
    private bool _syncingUi;
    /// <summary>
    /// Size the toolbar shows and the size that plus/minus step from. It is written back into the
    /// design by CapturePrintDocument.
    /// </summary>
    private double _currentFontSize = 14;
    /// <summary>
    /// Alignment is tracked here for the whole document, not read from the selection, because
    /// ApplyAlignment always sets every paragraph to the same value.
    /// </summary>
    private TextAlignment _currentAlignment = TextAlignment.Center;

    public TarifEtiketiFreeLabelCard()
    {
        InitializeComponent();
        Toolbar.ConfigureForFreeLabel();
        Toolbar.DeleteClick += (_, e) => DeleteClick?.Invoke(this, e);
        // The toolbar's save click has an empty handler, so saving is not done from this card.
        Toolbar.FreeLabelOpenClick += (_, _) => FrmSerbestEtiketDialog.Show(Window.GetWindow(this));
        Toolbar.FreeLabelSaveClick += (_, _) => { };
        // Fonts are loaded only when the control is first loaded. The editor is reset only if it
        // is still empty, so text from an earlier ApplyDesignDocument or Label assignment is kept.
        Loaded += (_, _) =>
        {
            EnsureFontsLoaded();
            if (Editor.Document.Blocks.Count == 0)
                ResetDocument();
        };
        // FontSelect's selection change is observed through a property descriptor while it is
        // loaded. No handler is attached if the descriptor lookup returns null.
        TrackedValueChangedHelper.Add(DependencyPropertyDescriptor
            .FromProperty(SettingsCompactSelect.SelectedIndexProperty, typeof(SettingsCompactSelect)),
            FontSelect, (_, _) => OnFontSelectionChanged());
    }

    public event RoutedEventHandler? DeleteClick;

    public TarifEtiketiLabelModel? Label
    {
        get => (TarifEtiketiLabelModel?)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    /// <summary>
    /// Serialized form of the last design given to ApplyDesignDocument. It stays empty until that
    /// method runs, and CapturePrintDocument uses it as its starting point.
    /// </summary>
    public string DesignJson { get; private set; } = string.Empty;

    /// <summary>
    /// A later ApplyDesignDocument call replaces this background with the design's canvas
    /// background.
    /// </summary>
    public void SetYellowGround(bool isYellow)
    {
        ContentSurface.Background = isYellow
            ? TarifEtiketiLabelTokens.UsageYellowBackgroundBrush
            : System.Windows.Media.Brushes.White;
    }

    /// <summary>
    /// The card itself and its toolbar and header are always kept left-to-right. Only the editor
    /// receives the requested direction, together with the current alignment.
    /// </summary>
    public void ApplyTextFlowDirection(bool isRtl)
    {
        FlowDirection = FlowDirection.LeftToRight;
        TarifEtiketiRtlTextHelper.ForceLtr(Toolbar);
        TarifEtiketiRtlTextHelper.ForceLtr(PharmacyHeaderText);
        TarifEtiketiRtlTextHelper.ApplyTextElement(Editor, isRtl, _currentAlignment);
    }

    /// <summary>
    /// Builds the design to print, trying three sources in order: the stored DesignJson, then a
    /// clone of fallbackDesign, then the standard free-label template. Cloning means the caller's
    /// fallback object is not modified.
    /// </summary>
    public LabelDesignDocument CapturePrintDocument(LabelDesignDocument? fallbackDesign = null)
    {
        var document = LabelDesignJson.Deserialize(DesignJson)
            ?? (fallbackDesign != null ? LabelDesignJson.Clone(fallbackDesign) : null)
            ?? LabelDesignTemplateDocuments.SerbestStandart();

        // TextRange.Text ends every paragraph with "\r\n". Two paragraphs "A" and "B" give
        // "A\r\nB\r\n", which becomes "A\nB\n" and then "A\nB" once the trailing break is trimmed.
        var text = new TextRange(Editor.Document.ContentStart, Editor.Document.ContentEnd).Text
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .TrimEnd('\r', '\n');

        // The header is a PharmacyHeader element if one exists. Otherwise it is a FirmaBilgi
        // element whose binding key is "Header" or "EczaneAdi", compared without regard to case.
        var header = document.Elements.FirstOrDefault(e => e.Type == LabelDesignElementType.PharmacyHeader)
            ?? document.Elements.FirstOrDefault(e =>
                e.Type == LabelDesignElementType.FirmaBilgi
                && (string.Equals(e.BindingKey, "Header", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(e.BindingKey, "EczaneAdi", StringComparison.OrdinalIgnoreCase)));

        // A blank header text leaves the design's header element unchanged. Otherwise the shown
        // text is written into the element and its binding key is cleared, so only the literal
        // text remains.
        if (header != null && !string.IsNullOrWhiteSpace(PharmacyHeaderText.Text))
        {
            header.Text = PharmacyHeaderText.Text;
            header.BindingKey = string.Empty;
        }

        // The body is the Text element with the lowest ZIndex. If there is none, it is the
        // FirmaBilgi element with the lowest ZIndex. ApplyDesignDocument picks its element with
        // the same rule, so text read from an element is written back to that same element.
        var textElement = document.Elements
            .Where(e => e.Type == LabelDesignElementType.Text)
            .OrderBy(e => e.ZIndex)
            .FirstOrDefault()
            ?? document.Elements
                .Where(e => e.Type == LabelDesignElementType.FirmaBilgi)
                .OrderBy(e => e.ZIndex)
                .FirstOrDefault();

        // When no element is found, a new one fills the canvas minus margins, with a minimum of 40
        // in each direction. A 300×200 canvas gives 268×152. A canvas 60 wide gives 28, which is
        // raised to 40.
        textElement ??= new LabelDesignElement
        {
            Type = LabelDesignElementType.Text,
            Name = "Ana metin",
            X = 16,
            Y = 28,
            Width = Math.Max(40, document.Canvas.Width - 32),
            Height = Math.Max(40, document.Canvas.Height - 48),
            ZIndex = 2,
        };

        // Prevents a found element from being added to the list a second time. Only a newly
        // created element is appended.
        if (!document.Elements.Contains(textElement))
            document.Elements.Add(textElement);

        textElement.Type = LabelDesignElementType.Text;
        textElement.BindingKey = string.Empty;
        textElement.Text = text;
        textElement.FontSize = _currentFontSize;
        textElement.FontFamily = ResolveSelectedFontFamily();
        // Only Left and Right map to their own names. Every other alignment, including Justify, is
        // saved as "Center".
        textElement.TextAlignment = _currentAlignment switch
        {
            TextAlignment.Left => "Left",
            TextAlignment.Right => "Right",
            _ => "Center",
        };
        // Bold and italic are recorded only when the whole document has that style. Mixed
        // formatting over the whole range counts as not set.
        textElement.IsBold = IsDocumentPropertyActive(TextElement.FontWeightProperty, value =>
            value is FontWeight weight && weight == FontWeights.Bold);
        textElement.IsItalic = IsDocumentPropertyActive(TextElement.FontStyleProperty, value =>
            value is FontStyle style && style == FontStyles.Italic);

        return document;
    }

    /// <summary>
    /// Falls back to "Segoe UI" whenever the index is outside the font list, for example -1 before
    /// fonts are loaded.
    /// </summary>
    private string ResolveSelectedFontFamily()
    {
        if (FontSelect.SelectedIndex >= 0 && FontSelect.SelectedIndex < _fontNames.Count)
            return _fontNames[FontSelect.SelectedIndex];

        return "Segoe UI";
    }

    /// <summary>
    /// TextRange.GetPropertyValue returns UnsetValue when the range has mixed values, so a partly
    /// bold document gives false here.
    /// </summary>
    private bool IsDocumentPropertyActive(DependencyProperty property, Func<object?, bool> predicate)
    {
        var value = new TextRange(Editor.Document.ContentStart, Editor.Document.ContentEnd).GetPropertyValue(property);
        return value != null && value != DependencyProperty.UnsetValue && predicate(value);
    }

    /// <summary>
    /// Serializes the design first, so a later CapturePrintDocument edits a copy of it and not the
    /// caller's object. A missing or unparsable canvas background falls back to the yellow brush.
    /// </summary>
    public void ApplyDesignDocument(LabelDesignDocument document, LabelDesignBindingContext? bindingContext = null)
    {
        DesignJson = LabelDesignJson.Serialize(document);
        ContentSurface.Background = LabelDesignBrushHelper.Parse(
            document.Canvas.Background,
            TarifEtiketiLabelTokens.UsageYellowBackgroundBrush);

        var header = document.Elements.FirstOrDefault(e => e.Type == LabelDesignElementType.PharmacyHeader)
            ?? document.Elements.FirstOrDefault(e =>
                e.Type == LabelDesignElementType.FirmaBilgi
                && (string.Equals(e.BindingKey, "Header", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(e.BindingKey, "EczaneAdi", StringComparison.OrdinalIgnoreCase)));

        if (header != null)
        {
            PharmacyHeaderText.Text = LabelDesignBindingResolver.ResolveDisplay(header, bindingContext);
            PharmacyHeaderText.Foreground = LabelDesignBrushHelper.Parse(header.Foreground, System.Windows.Media.Brushes.White);
            if (PharmacyHeaderText.Parent is Border headerBorder)
            {
                // The fallback color is the same dark color the markup gives the header border.
                headerBorder.Background = LabelDesignBrushHelper.Parse(
                    header.Background,
                    new SolidColorBrush(Color.FromRgb(17, 24, 39)));
            }
        }

        var textElement = document.Elements
            .Where(e => e.Type == LabelDesignElementType.Text)
            .OrderBy(e => e.ZIndex)
            .FirstOrDefault()
            ?? document.Elements
                .Where(e => e.Type == LabelDesignElementType.FirmaBilgi)
                .OrderBy(e => e.ZIndex)
                .FirstOrDefault();

        // A design with no Text or FirmaBilgi element still updates the background and header, but
        // leaves the editor content as it was.
        if (textElement == null)
            return;

        // Text resolved from the binding context takes priority. The element's raw Text is used
        // only when the resolved text is blank.
        var text = LabelDesignBindingResolver.ResolveDisplay(textElement, bindingContext);
        if (string.IsNullOrWhiteSpace(text))
            text = textElement.Text;

        // Clearing and refilling the blocks raises SelectionChanged. The flag stops that from
        // reading toolbar state out of a half-built document.
        _syncingUi = true;
        try
        {
            Editor.Document.Blocks.Clear();
            // Any stored alignment other than "left" or "right" (case-insensitive) opens as
            // Center.
            var alignment = textElement.TextAlignment.ToLowerInvariant() switch
            {
                "left" => TextAlignment.Left,
                "right" => TextAlignment.Right,
                _ => TextAlignment.Center,
            };

            var paragraph = new Paragraph(new Run(text))
            {
                TextAlignment = alignment,
                FontFamily = new System.Windows.Media.FontFamily(textElement.FontFamily),
                FontSize = textElement.FontSize,
                FontWeight = textElement.IsBold ? FontWeights.Bold : FontWeights.Normal,
                FontStyle = textElement.IsItalic ? FontStyles.Italic : FontStyles.Normal,
                Foreground = LabelDesignBrushHelper.Parse(textElement.Foreground, System.Windows.Media.Brushes.Black),
                Margin = new Thickness(0),
            };
            Editor.Document.Blocks.Add(paragraph);
            Editor.Document.PagePadding = new Thickness(0);

            // After the rebuild, the fields and toolbar visuals are brought into line with the new
            // paragraph. The font combo is set to the design's font when that font is listed.
            _currentFontSize = textElement.FontSize;
            _currentAlignment = alignment;
            EnsureFontsLoaded();
            var fontIndex = _fontNames.FindIndex(n => n.Equals(textElement.FontFamily, StringComparison.OrdinalIgnoreCase));
            if (fontIndex >= 0)
                FontSelect.SelectedIndex = fontIndex;
            SyncFontSizeLabel();
            SyncStyleButtons();
            SyncAlignmentButtons();
        }
        finally
        {
            _syncingUi = false;
        }
    }

    private static void OnLabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TarifEtiketiFreeLabelCard card)
            return;

        // A null new value is ignored, so clearing Label keeps the current editor content.
        if (e.NewValue is TarifEtiketiLabelModel label)
            card.ApplyLabel(label);
    }

    private void ApplyLabel(TarifEtiketiLabelModel label)
    {
        PharmacyHeaderText.Text = label.PharmacyHeader;
        // A copy count of zero or below is shown as 1.
        Toolbar.SetCopyCount(label.CopyCount <= 0 ? 1 : label.CopyCount);
        EnsureFontsLoaded();
        ResetDocument();
    }

    private void EnsureFontsLoaded()
    {
        // Fonts are enumerated once. A non-empty list means both the list and the combo are
        // already set up.
        if (_fontNames.Count > 0)
            return;

        // Removes names that differ only in letter case, then sorts without regard to case, so the
        // combo order is stable.
        _fontNames.AddRange(Fonts.SystemFontFamilies
            .Select(f => f.Source)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(n => n, StringComparer.OrdinalIgnoreCase));

        FontSelect.ItemsSource = _fontNames;
        SelectDefaultFontInCombo();
    }

    private void SelectDefaultFontInCombo()
    {
        var index = _fontNames.FindIndex(n => n.Equals("Segoe UI", StringComparison.OrdinalIgnoreCase));
        // Selects Segoe UI when it is installed, otherwise the first font in the list.
        FontSelect.SelectedIndex = index >= 0 ? index : 0;
    }

    /// <summary>
    /// Restores a single centred 14pt placeholder paragraph with no decorations. It runs under the
    /// sync flag, so the combo change made by SelectDefaultFontInCombo is not applied back to the
    /// text as a user font choice.
    /// </summary>
    private void ResetDocument()
    {
        _syncingUi = true;
        try
        {
            Editor.Document.Blocks.Clear();
            var paragraph = new Paragraph(new Run("Serbest Etiket Alanı"))
            {
                TextAlignment = TextAlignment.Center,
                FontFamily = DefaultFontFamily,
                FontSize = 14,
                FontWeight = FontWeights.Normal,
                FontStyle = FontStyles.Normal,
                Margin = new Thickness(0),
            };
            // Clears any underline or strikethrough so the reset paragraph starts with no
            // decorations.
            paragraph.TextDecorations = null;
            Editor.Document.Blocks.Add(paragraph);
            Editor.Document.PagePadding = new Thickness(0);

            _currentFontSize = 14;
            _currentAlignment = TextAlignment.Center;
            SelectDefaultFontInCombo();
            SyncFontSizeLabel();
            SyncStyleButtons();
            SyncAlignmentButtons();
        }
        finally
        {
            _syncingUi = false;
        }
    }

    /// <summary>
    /// With only a caret and nothing selected, formatting commands apply to the whole document
    /// rather than to nothing.
    /// </summary>
    private TextRange GetFormatRange()
    {
        if (!Editor.Selection.IsEmpty)
            return Editor.Selection;

        return new TextRange(Editor.Document.ContentStart, Editor.Document.ContentEnd);
    }

    private void OnFontSelectionChanged()
    {
        // Ignores changes made by code, and any index that does not map into the font list.
        if (_syncingUi || FontSelect.SelectedIndex < 0 || FontSelect.SelectedIndex >= _fontNames.Count)
            return;

        var family = new System.Windows.Media.FontFamily(_fontNames[FontSelect.SelectedIndex]);
        GetFormatRange().ApplyPropertyValue(TextElement.FontFamilyProperty, family);
    }

    private void FontSizeMinus_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyFontSize(_currentFontSize - 1);
    }

    private void FontSizePlus_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyFontSize(_currentFontSize + 1);
    }

    private void ApplyFontSize(double size)
    {
        // Keeps the size between 8 and 72. At 72, pressing plus applies 72 again, and at 8,
        // pressing minus stays at 8.
        _currentFontSize = Math.Clamp(size, 8, 72);
        GetFormatRange().ApplyPropertyValue(TextElement.FontSizeProperty, _currentFontSize);
        SyncFontSizeLabel();
    }

    private void Reset_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ResetDocument();
    }

    private void Bold_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ToggleProperty(
            TextElement.FontWeightProperty,
            FontWeights.Bold,
            FontWeights.Normal,
            value => value is FontWeight weight && weight == FontWeights.Bold);
        SyncStyleButtons();
    }

    private void Italic_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ToggleProperty(
            TextElement.FontStyleProperty,
            FontStyles.Italic,
            FontStyles.Normal,
            value => value is FontStyle style && style == FontStyles.Italic);
        SyncStyleButtons();
    }

    private void Underline_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ToggleTextDecoration(TextDecorations.Underline);
        SyncStyleButtons();
    }

    private void Strike_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ToggleTextDecoration(TextDecorations.Strikethrough);
        SyncStyleButtons();
    }

    private void AlignLeft_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyAlignment(TextAlignment.Left);
    }

    private void AlignCenter_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyAlignment(TextAlignment.Center);
    }

    private void AlignRight_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyAlignment(TextAlignment.Right);
    }

    /// <summary>
    /// Alignment applies to every paragraph whatever the selection is. Blocks that are not
    /// paragraphs are left alone.
    /// </summary>
    private void ApplyAlignment(TextAlignment alignment)
    {
        _currentAlignment = alignment;
        foreach (Block block in Editor.Document.Blocks)
        {
            if (block is Paragraph paragraph)
                paragraph.TextAlignment = alignment;
        }

        SyncAlignmentButtons();
    }

    /// <summary>
    /// A range with mixed values returns UnsetValue and receives activeValue. Selecting half-bold
    /// text and pressing Bold therefore makes all of it bold, and a second press makes it normal.
    /// </summary>
    private void ToggleProperty(
        DependencyProperty property,
        object activeValue,
        object inactiveValue,
        Func<object?, bool> isActive)
    {
        var range = GetFormatRange();
        var current = range.GetPropertyValue(property);
        var next = current == DependencyProperty.UnsetValue || !isActive(current)
            ? activeValue
            : inactiveValue;
        range.ApplyPropertyValue(property, next);
    }

    /// <summary>
    /// A range with mixed decorations returns UnsetValue, which is not a collection, so it falls
    /// through to the last step and gets only the toggled decoration.
    /// </summary>
    private void ToggleTextDecoration(TextDecorationCollection decoration)
    {
        var range = GetFormatRange();
        var value = range.GetPropertyValue(Inline.TextDecorationsProperty);

        if (value is TextDecorationCollection collection
            && collection.Count > 0
            && HasDecoration(collection, decoration))
        {
            // Removes entries by their Location. For example, underline plus strike, with
            // underline toggled, leaves only strike. An empty result is stored as null rather than
            // as an empty collection.
            var remaining = new TextDecorationCollection(
                collection.Where(d => !decoration.Any(x => x.Location == d.Location)));
            range.ApplyPropertyValue(Inline.TextDecorationsProperty, remaining.Count == 0 ? null : remaining);
            return;
        }

        if (value is TextDecorationCollection existing && existing.Count > 0)
        {
            // Adds the new decoration to a copy of the existing ones, so underline and strike can
            // both be set.
            var combined = new TextDecorationCollection(existing);
            foreach (var item in decoration)
                combined.Add(item);
            range.ApplyPropertyValue(Inline.TextDecorationsProperty, combined);
            return;
        }

        range.ApplyPropertyValue(Inline.TextDecorationsProperty, decoration);
    }

    /// <summary>
    /// Compares by Location rather than by reference, because the collection returned from the
    /// range may hold different instances than the static TextDecorations values.
    /// </summary>
    private static bool HasDecoration(TextDecorationCollection existing, TextDecorationCollection target)
    {
        return target.Any(t => existing.Any(e => e.Location == t.Location));
    }

    private void Editor_SelectionChanged(object sender, RoutedEventArgs e)
    {
        if (_syncingUi)
            return;

        SyncToolbarFromSelection();
    }

    /// <summary>
    /// Font size and font are updated only when the range has a single value for them. A mixed
    /// range keeps the previous size and combo choice.
    /// </summary>
    private void SyncToolbarFromSelection()
    {
        var range = GetFormatRange();

        if (range.GetPropertyValue(TextElement.FontSizeProperty) is double size)
        {
            _currentFontSize = size;
            SyncFontSizeLabel();
        }

        if (range.GetPropertyValue(TextElement.FontFamilyProperty) is System.Windows.Media.FontFamily family)
        {
            // Matches the family's source name or any of its localized family names against the
            // list, ignoring case.
            var index = _fontNames.FindIndex(n =>
                n.Equals(family.Source, StringComparison.OrdinalIgnoreCase)
                || family.FamilyNames.Values.Any(v => v.Equals(n, StringComparison.OrdinalIgnoreCase)));
            if (index >= 0 && FontSelect.SelectedIndex != index)
            {
                // Setting the combo here must not apply the font to the range, so it is done under
                // the sync flag.
                _syncingUi = true;
                try
                {
                    FontSelect.SelectedIndex = index;
                }
                finally
                {
                    _syncingUi = false;
                }
            }
        }

        SyncStyleButtons();
        SyncAlignmentButtons();
    }

    private void SyncFontSizeLabel()
    {
        // Rounds to a whole number in invariant culture, so a size of 12.6 read from a selection
        // shows "13pt".
        FontSizeText.Text = _currentFontSize.ToString("0", CultureInfo.InvariantCulture) + "pt";
    }

    /// <summary>
    /// Each button is lit only when the whole format range has that style. Mixed ranges show every
    /// button as inactive.
    /// </summary>
    private void SyncStyleButtons()
    {
        var range = GetFormatRange();
        var isBold = range.GetPropertyValue(TextElement.FontWeightProperty) is FontWeight weight
                     && weight == FontWeights.Bold;
        var isItalic = range.GetPropertyValue(TextElement.FontStyleProperty) is FontStyle style
                       && style == FontStyles.Italic;
        var decorations = range.GetPropertyValue(Inline.TextDecorationsProperty) as TextDecorationCollection;
        var isUnderline = decorations != null && HasDecoration(decorations, TextDecorations.Underline);
        var isStrike = decorations != null && HasDecoration(decorations, TextDecorations.Strikethrough);

        SetToggleVisual(BoldButton, BoldLabel, isBold);
        SetToggleVisual(ItalicButton, ItalicLabel, isItalic);
        SetToggleVisual(UnderlineButton, UnderlineLabel, isUnderline);
        SetToggleVisual(StrikeButton, StrikeLabel, isStrike);
    }

    /// <summary>
    /// Reads the alignment field rather than the document, so it reflects the last alignment
    /// applied to all paragraphs.
    /// </summary>
    private void SyncAlignmentButtons()
    {
        SetAlignVisual(AlignLeftButton, _currentAlignment == TextAlignment.Left);
        SetAlignVisual(AlignCenterButton, _currentAlignment == TextAlignment.Center);
        SetAlignVisual(AlignRightButton, _currentAlignment == TextAlignment.Right);
    }

    private static void SetToggleVisual(Border border, TextBlock label, bool isActive)
    {
        if (isActive)
        {
            border.Background = TarifEtiketiLabelTokens.FreeLabelFormatActiveBackgroundBrush;
            border.BorderBrush = TarifEtiketiLabelTokens.FreeLabelFormatActiveBorderBrush;
            label.Foreground = TarifEtiketiLabelTokens.FreeLabelFormatActiveForegroundBrush;
        }
        else
        {
            border.Background = System.Windows.Media.Brushes.White;
            border.BorderBrush = TarifEtiketiLabelTokens.FreeLabelFormatIdleBorderBrush;
            label.Foreground = TarifEtiketiLabelTokens.FreeLabelFormatIdleForegroundBrush;
        }
    }

    /// <summary>
    /// The idle border color matches the one the buttons are given in markup.
    /// </summary>
    private static void SetAlignVisual(Border border, bool isActive)
    {
        if (isActive)
        {
            border.Background = TarifEtiketiLabelTokens.FreeLabelFormatActiveBackgroundBrush;
            border.BorderBrush = TarifEtiketiLabelTokens.FreeLabelFormatActiveBorderBrush;
        }
        else
        {
            border.Background = System.Windows.Media.Brushes.White;
            border.BorderBrush = CreateBrush("#E6EBF2");
        }
    }

    /// <summary>
    /// Creates a new frozen brush on every call. Freezing makes it read-only and shareable between
    /// elements.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        brush.Freeze();
        return brush;
    }
}
