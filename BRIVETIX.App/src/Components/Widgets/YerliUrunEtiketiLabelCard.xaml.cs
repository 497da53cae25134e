/*
 * Hosts a label design canvas under a formatting toolbar and exposes it through
 * IFreeLabelStandaloneCard. Toolbar state lives in fields: size, alignment, bold, italic and the
 * font list selection. PushStyleToElement writes that state onto one target element of the live
 * document. Selecting a canvas element pulls its style back into the toolbar. _syncingUi separates
 * the two directions, so control updates made by code are not echoed back as user edits. Every
 * capture path first commits any open inline text edit, so typing in progress is included.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets;

public partial class YerliUrunEtiketiLabelCard : UserControl, IFreeLabelStandaloneCard
{
    /// <summary>
    /// Written into the target element whenever ResetDocument runs.
    /// </summary>
    private const string PlaceholderText = "Yerli Ürün Etiket Varsayılan Şablonu Buraya Gelecek";
    /// <summary>
    /// True while code is setting controls. Handlers and PushStyleToElement return early while it
    /// is set, and it is always cleared in a finally block.
    /// </summary>
    private bool _syncingUi;
    /// <summary>
    /// Filled once by EnsureFontsLoaded. FontSelect.SelectedIndex indexes this list, so its order
    /// must not change after it becomes ItemsSource.
    /// </summary>
    private readonly List<string> _fontNames = [];
    private double _currentFontSize = 14;
    private TextAlignment _currentAlignment = TextAlignment.Center;
    private bool _isBold;
    private bool _isItalic;
    /// <summary>
    /// Null until a document is applied; DesignJson then returns an empty string.
    /// </summary>
    private LabelDesignDocument? _liveDocument;
    /// <summary>
    /// Target of toolbar changes and of content capture and apply. It can be null, and every user
    /// of it checks for that.
    /// </summary>
    private LabelDesignElement? _editingElement;

    public string DesignJson
    {
        get
        {
            // Reading this property has a side effect: it ends any inline edit on the canvas.
            DesignCanvasView.EndInlineTextEdit(commit: true);
            return _liveDocument != null ? LabelDesignJson.Serialize(_liveDocument) : string.Empty;
        }
    }

    public bool HasGondericiAliciComponent => false;

    public double CurrentFontSize => _currentFontSize;

    public TextAlignment CurrentTextAlignment => _currentAlignment;

    /// <summary>
    /// Falls back to "Segoe UI" whenever the selected index is outside _fontNames.
    /// </summary>
    public string CurrentFontFamily =>
        FontSelect.SelectedIndex >= 0 && FontSelect.SelectedIndex < _fontNames.Count
            ? _fontNames[FontSelect.SelectedIndex]
            : "Segoe UI";

    public YerliUrunEtiketiLabelCard()
    {
        InitializeComponent();
        DesignCanvasView.SelectionChanged += OnCanvasSelectionChanged;
        DesignCanvasView.ElementTextEdited += OnCanvasElementTextEdited;
        // Loaded can fire again when the control is re-added to the visual tree. The null check
        // stops a document applied earlier from being reset, and EnsureFontsLoaded runs only once.
        Loaded += (_, _) =>
        {
            EnsureFontsLoaded();
            if (_liveDocument == null)
            {
                ResetDocument();
            }
        };
        // SelectedIndex changes are observed through a property descriptor. If the descriptor
        // lookup returns null, no handler is attached.
        TrackedValueChangedHelper.Add(DependencyPropertyDescriptor
            .FromProperty(
                BRIVETIX.App.Components.Inputs.SettingsCompactSelect.SelectedIndexProperty,
                typeof(BRIVETIX.App.Components.Inputs.SettingsCompactSelect)),
            FontSelect, (_, _) => OnFontSelectionChanged());
    }

    public void ApplyDesignDocument(LabelDesignDocument document)
    {
        // The helper receives setters for size, alignment and the sync flag, plus a callback that
        // refreshes the toolbar; the live document it returns becomes _liveDocument.
        _liveDocument = FreeLabelStandaloneCardHelper.ApplyDesignDocument(
            document,
            ContentSurface,
            DesignCanvasView,
            size => _currentFontSize = size,
            align => _currentAlignment = align,
            () =>
            {
                SyncFontSizeLabel();
                SyncStyleButtons();
                SyncAlignmentButtons();
                SelectFontInCombo(CurrentFontFamily);
            },
            syncing => _syncingUi = syncing,
            true);

        // Bold and italic are read from the chosen element here, then the style buttons are
        // refreshed. SelectFontInCombo sets the sync flag, so choosing the font does not push
        // style back.
        _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
        if (_editingElement != null)
        {
            _isBold = _editingElement.IsBold;
            _isItalic = _editingElement.IsItalic;
            SelectFontInCombo(string.IsNullOrWhiteSpace(_editingElement.FontFamily)
                ? "Segoe UI"
                : _editingElement.FontFamily);
            SyncStyleButtons();
        }
    }

    public LabelDesignDocument CapturePrintDocument(LabelDesignDocument? fallback = null)
    {
        DesignCanvasView.EndInlineTextEdit(commit: true);
        // What comes back when _liveDocument is null depends on the helper and the fallback.
        return FreeLabelStandaloneCardHelper.CapturePrintDocument(_liveDocument, fallback);
    }

    public string CaptureContentXaml()
    {
        DesignCanvasView.EndInlineTextEdit(commit: true);
        // Yields an empty string when there is no target element. The text is resolved with
        // preferGonderici: false.
        var text = _editingElement == null
            ? string.Empty
            : FreeLabelStandaloneCardHelper.ResolveEditableText(_editingElement, preferGonderici: false);
        return FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(text);
    }

    /// <summary>Bu kart ayrı gönderici/alıcı içeriği taşımaz.</summary>
    public string? CaptureGondericiContentXaml() => null;

    public string? CaptureAliciContentXaml() => null;

    public void ApplyDualRoleContent(string? gondericiXaml, string? aliciXaml, bool preferGonderici)
    {
    }

    public void ApplyContentXaml(string xaml)
    {
        // Blank XAML or no target element leaves the document untouched.
        if (string.IsNullOrWhiteSpace(xaml) || _editingElement == null)
        {
            return;
        }

        var plain = FreeLabelStandaloneCardHelper.ExtractPlainTextFromXaml(xaml);
        // For a GondericiAlici element whose binding key is the alici role, the text goes into
        // TextSecondary; otherwise it replaces Text.
        if (_editingElement.Type == LabelDesignElementType.GondericiAlici
            && LabelDesignGondericiAliciRoles.IsAlici(_editingElement.BindingKey))
        {
            _editingElement.TextSecondary = plain;
            return;
        }

        _editingElement.Text = plain;
    }

    public void ApplyEditorPrefs(string? fontFamily, double fontSize, string? textAlignment)
    {
        // Fonts are loaded first so a font can be selected even before Loaded.
        EnsureFontsLoaded();

        if (!string.IsNullOrWhiteSpace(fontFamily))
        {
            // Selecting a font here does not push it (the sync flag is set), but a later
            // ApplyFontSize or ApplyAlignment call pushes CurrentFontFamily along with the rest.
            SelectFontInCombo(fontFamily);
        }

        // A size of zero or below is ignored. Other sizes are clamped to 8–72, so 100 becomes 72.
        if (fontSize > 0)
        {
            ApplyFontSize(fontSize);
        }

        if (!string.IsNullOrWhiteSpace(textAlignment))
        {
            // Matching is case-insensitive, and any unknown value such as "justify" becomes
            // Center.
            var alignment = textAlignment.ToLowerInvariant() switch
            {
                "left" => TextAlignment.Left,
                "right" => TextAlignment.Right,
                _ => TextAlignment.Center
            };
            ApplyAlignment(alignment);
        }
    }

    public void ResetToPlaceholder() => ResetDocument();

    private void OnCanvasSelectionChanged(object? sender, LabelDesignElement? el)
    {
        // Ignores selection events raised while code is changing the canvas or the toolbar.
        if (_syncingUi)
        {
            return;
        }

        // A text-editable element becomes the target and its style is loaded into the toolbar.
        // Clearing the selection falls back to the primary editable element. A non-editable
        // selection keeps the previous target.
        if (FreeLabelStandaloneCardHelper.IsTextEditable(el))
        {
            _editingElement = el;
            _isBold = el!.IsBold;
            _isItalic = el.IsItalic;
            FreeLabelStandaloneCardHelper.LoadToolbarFromElement(
                el,
                size => _currentFontSize = size,
                align => _currentAlignment = align,
                () =>
                {
                    SyncFontSizeLabel();
                    SyncStyleButtons();
                    SyncAlignmentButtons();
                    SelectFontInCombo(string.IsNullOrWhiteSpace(el.FontFamily) ? "Segoe UI" : el.FontFamily);
                },
                syncing => _syncingUi = syncing);
        }
        else if (el == null && _liveDocument != null)
        {
            _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
        }
    }

    private void OnCanvasElementTextEdited(object? sender, LabelDesignElement el)
    {
        // A text edit on the canvas makes that element the toolbar's target.
        if (_syncingUi) return;
        _editingElement = el;
    }

    private void SelectFontInCombo(string fontFamily)
    {
        EnsureFontsLoaded();

        // Case-insensitive match. An unknown font leaves the current selection unchanged.
        var index = _fontNames.FindIndex(name =>
            name.Equals(fontFamily, StringComparison.OrdinalIgnoreCase));

        if (index < 0)
        {
            return;
        }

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

    private void EnsureFontsLoaded()
    {
        if (_fontNames.Count > 0)
        {
            return;
        }

        // Family names are deduplicated case-insensitively and sorted alphabetically. The default
        // font is selected once the list is bound.
        _fontNames.AddRange(Fonts.SystemFontFamilies
            .Select(f => f.Source)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(n => n, StringComparer.OrdinalIgnoreCase));

        FontSelect.ItemsSource = _fontNames;
        SelectDefaultFontInCombo();
    }

    private void SelectDefaultFontInCombo()
    {
        var defaultIndex = _fontNames.FindIndex(name =>
            name.Equals("Segoe UI", StringComparison.OrdinalIgnoreCase));

        // Falls back to the first font in the list when "Segoe UI" is not installed.
        FontSelect.SelectedIndex = defaultIndex >= 0 ? defaultIndex : 0;
    }

    private void ResetDocument()
    {
        // Recovers a target from the live document if none is set yet.
        if (_editingElement == null && _liveDocument != null)
        {
            _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
        }

        // The whole reset runs with the sync flag set, so the font change does not push style
        // halfway through. The explicit ApplyToolbarStyleToElement call below writes the final
        // state instead, because PushStyleToElement would return early here.
        _syncingUi = true;
        try
        {
            _currentFontSize = 14;
            _currentAlignment = TextAlignment.Center;
            _isBold = false;
            _isItalic = false;
            SelectDefaultFontInCombo();
            SyncFontSizeLabel();
            SyncStyleButtons();
            SyncAlignmentButtons();

            if (_editingElement != null)
            {
                _editingElement.Text = PlaceholderText;
                FreeLabelStandaloneCardHelper.ApplyToolbarStyleToElement(
                    _editingElement,
                    _currentFontSize,
                    _currentAlignment,
                    CurrentFontFamily,
                    _isBold,
                    _isItalic);
            }
            else if (_liveDocument == null)
            {
                // With no document at all, the canvas is bound to null.
                DesignCanvasView.BindDocument(null);
            }
        }
        finally
        {
            _syncingUi = false;
        }
    }

    private void PushStyleToElement()
    {
        // The single write path from toolbar to element. It sends the full toolbar state each
        // time, not only the property that changed.
        if (_editingElement == null || _syncingUi)
        {
            return;
        }

        FreeLabelStandaloneCardHelper.ApplyToolbarStyleToElement(
            _editingElement,
            _currentFontSize,
            _currentAlignment,
            CurrentFontFamily,
            _isBold,
            _isItalic);
    }

    private void OnFontSelectionChanged()
    {
        // Uses the same bounds check as CurrentFontFamily, so an invalid index is never pushed.
        if (_syncingUi || FontSelect.SelectedIndex < 0 || FontSelect.SelectedIndex >= _fontNames.Count)
        {
            return;
        }

        PushStyleToElement();
    }

    private void FontSizeMinus_Click(object sender, MouseButtonEventArgs e)
    {
        // Marking the event handled stops the mouse-up from bubbling to parent elements.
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
        // Clamping makes the buttons stop at the ends: 8 minus 1 stays 8, and 72 plus 1 stays 72.
        _currentFontSize = Math.Clamp(size, 8, 72);
        SyncFontSizeLabel();
        PushStyleToElement();
    }

    private void Reset_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ResetDocument();
    }

    private void Bold_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        _isBold = !_isBold;
        SyncStyleButtons();
        PushStyleToElement();
    }

    private void Italic_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        _isItalic = !_isItalic;
        SyncStyleButtons();
        PushStyleToElement();
    }

    private void Underline_Click(object sender, MouseButtonEventArgs e) => e.Handled = true;

    private void Strike_Click(object sender, MouseButtonEventArgs e) => e.Handled = true;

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

    private void ApplyAlignment(TextAlignment alignment)
    {
        _currentAlignment = alignment;
        SyncAlignmentButtons();
        PushStyleToElement();
    }

    private void SyncFontSizeLabel()
    {
        // Formats with the invariant culture and no decimals, so 14 shows "14pt". A stored size of
        // 12.4 shows "12pt" but stays 12.4 internally.
        FontSizeText.Text = _currentFontSize.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + "pt";
    }

    private void SyncStyleButtons()
    {
        SetToggleVisual(BoldButton, BoldLabel, _isBold);
        SetToggleVisual(ItalicButton, ItalicLabel, _isItalic);
        // Underline and strike are always drawn in the idle state.
        SetToggleVisual(UnderlineButton, UnderlineLabel, false);
        SetToggleVisual(StrikeButton, StrikeLabel, false);
    }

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
            return;
        }

        border.Background = Brushes.White;
        border.BorderBrush = TarifEtiketiLabelTokens.FreeLabelFormatIdleBorderBrush;
        label.Foreground = TarifEtiketiLabelTokens.FreeLabelFormatIdleForegroundBrush;
    }

    /// <summary>
    /// Only the border colours change; the label foreground is left as it is.
    /// </summary>
    private static void SetAlignVisual(Border border, bool isActive)
    {
        if (isActive)
        {
            border.Background = TarifEtiketiLabelTokens.FreeLabelFormatActiveBackgroundBrush;
            border.BorderBrush = TarifEtiketiLabelTokens.FreeLabelFormatActiveBorderBrush;
            return;
        }

        border.Background = Brushes.White;
        // Uses the same border colour the XAML gives the toolbar buttons.
        border.BorderBrush = CreateBrush("#E6EBF2");
    }

    private static SolidColorBrush CreateBrush(string hex)
    {
        // The brush is frozen once created, so it cannot be modified afterwards.
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        brush.Freeze();
        return brush;
    }
}
