/*
 * Keeps one live label design bound to the canvas and mirrors a single editing element into
 * toolbar state: font name, size, bold, italic and alignment. Toolbar clicks update the private
 * fields, refresh the button visuals through the Sync methods, then write the style to the editing
 * element through PushStyleToElement. Canvas selection and text-edit events change which element
 * is the editing element. The _syncingUi flag is raised while the card sets toolbar controls
 * itself, so the echoed change events neither write back to an element nor switch the target.
 * Every export first ends any inline text edit with saving, so text still being typed is included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets;

public partial class RafEtiketiLabelCard : UserControl, IFreeLabelStandaloneCard
{
    private const string PlaceholderText = "Raf Etiket Varsayılan Şablonu Buraya Gelecek";

    /// <summary>
    /// True while the card writes toolbar state itself; handlers check it to skip pushing style or
    /// switching the editing element.
    /// </summary>
    private bool _syncingUi;
    private bool _isBold;
    private bool _isItalic;
    /// <summary>
    /// Filled once from the system fonts and also used as the combo's ItemsSource, so a combo index
    /// maps directly into this list.
    /// </summary>
    private readonly List<string> _fontNames = new();
    /// <summary>
    /// Kept between 8 and 72 by ApplyFontSize; 14 is also the reset value and the label's starting
    /// text.
    /// </summary>
    private double _currentFontSize = 14;
    private System.Windows.TextAlignment _currentAlignment = System.Windows.TextAlignment.Center;
    /// <summary>
    /// Null until a design is applied; ResetDocument then has no element to write the placeholder
    /// into.
    /// </summary>
    private LabelDesignDocument? _liveDocument;
    /// <summary>
    /// The element that every toolbar change is written to; it can be null, and then pushes are
    /// skipped.
    /// </summary>
    private LabelDesignElement? _editingElement;

    public string DesignJson
    {
        get
        {
            // Commits the inline edit first so the serialized JSON holds the typed text; with no
            // live document the result is an empty string.
            DesignCanvasView.EndInlineTextEdit(commit: true);
            return _liveDocument != null ? LabelDesignJson.Serialize(_liveDocument) : string.Empty;
        }
    }

    public bool HasGondericiAliciComponent => false;

    public double CurrentFontSize => _currentFontSize;

    public System.Windows.TextAlignment CurrentTextAlignment => _currentAlignment;

    /// <summary>
    /// Falls back to "Segoe UI" whenever the index is out of range, for example -1 before the fonts
    /// are loaded.
    /// </summary>
    public string CurrentFontFamily => FontSelect.SelectedIndex >= 0 && FontSelect.SelectedIndex < _fontNames.Count
        ? _fontNames[FontSelect.SelectedIndex]
        : "Segoe UI";

    public RafEtiketiLabelCard()
    {
        InitializeComponent();
        DesignCanvasView.SelectionChanged += OnCanvasSelectionChanged;
        DesignCanvasView.ElementTextEdited += OnCanvasElementTextEdited;
        // Resets to the placeholder only if no design was applied before loading, so an
        // ApplyDesignDocument call made earlier is not overwritten.
        Loaded += (_, _) =>
        {
            EnsureFontsLoaded();
            if (_liveDocument == null)
                ResetDocument();
        };

        // Font choices are observed through value changes of SelectedIndexProperty on FontSelect
        // while it is loaded; nothing is hooked when no descriptor is returned.
        TrackedValueChangedHelper.Add(System.ComponentModel.DependencyPropertyDescriptor
            .FromProperty(Inputs.SettingsCompactSelect.SelectedIndexProperty, typeof(Inputs.SettingsCompactSelect)),
            FontSelect, (_, _) => OnFontSelectionChanged());
    }

    public void ApplyDesignDocument(LabelDesignDocument document)
    {
        // The helper receives setters for size, alignment and the sync flag plus a callback that
        // refreshes every toolbar control, and its result becomes the live document.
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
            preferGondericiRole: true);
        // Bold, italic and font come from the primary editable element; a blank font name is shown
        // as "Segoe UI".
        _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
        if (_editingElement != null)
        {
            _isBold = _editingElement.IsBold;
            _isItalic = _editingElement.IsItalic;
            SelectFontInCombo(string.IsNullOrWhiteSpace(_editingElement.FontFamily) ? "Segoe UI" : _editingElement.FontFamily);
            SyncStyleButtons();
        }
    }

    public LabelDesignDocument? CapturePrintDocument(LabelDesignDocument? fallback = null)
    {
        // Same commit-before-export rule as DesignJson; the helper is given both the live document
        // and the caller's fallback.
        DesignCanvasView.EndInlineTextEdit(commit: true);
        return FreeLabelStandaloneCardHelper.CapturePrintDocument(_liveDocument, fallback, null);
    }

    public string? CaptureContentXaml()
    {
        DesignCanvasView.EndInlineTextEdit(commit: true);
        // With no editing element an empty string is wrapped, so the result still comes from
        // CapturePlainTextAsXaml.
        var text = _editingElement != null ? FreeLabelStandaloneCardHelper.ResolveEditableText(_editingElement, true) : string.Empty;
        return FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(text);
    }

    public string? CaptureGondericiContentXaml() => null;

    public string? CaptureAliciContentXaml() => null;

    public void ApplyDualRoleContent(string? gondericiXaml, string? aliciXaml, bool preferGonderici)
    {
    }

    public void ApplyContentXaml(string xaml)
    {
        // Blank input or no editing element leaves everything unchanged.
        if (string.IsNullOrWhiteSpace(xaml) || _editingElement == null)
            return;

        var plain = FreeLabelStandaloneCardHelper.ExtractPlainTextFromXaml(xaml);
        // Only a GondericiAlici element whose binding key is Alici receives the text in
        // TextSecondary; every other element gets it in Text.
        if (_editingElement.Type == LabelDesignElementType.GondericiAlici &&
            LabelDesignGondericiAliciRoles.IsAlici(_editingElement.BindingKey))
            _editingElement.TextSecondary = plain;
        else
            _editingElement.Text = plain;
    }

    public void ApplyEditorPrefs(string? fontFamily, double fontSize, string? textAlignment)
    {
        EnsureFontsLoaded();
        // Each preference applies only when present. An unknown font name leaves the combo as it
        // is, and SelectFontInCombo raises the sync flag, so the font is shown but not pushed,
        // while size and alignment are pushed.
        if (!string.IsNullOrWhiteSpace(fontFamily))
            SelectFontInCombo(fontFamily);
        // Zero or negative sizes are ignored; larger ones are clamped, so 100 becomes 72.
        if (fontSize > 0)
            ApplyFontSize(fontSize);
        if (!string.IsNullOrWhiteSpace(textAlignment))
        {
            // Matched without regard to case; any other value, such as "Justify", becomes Center.
            var align = textAlignment.ToLowerInvariant() switch
            {
                "left" => System.Windows.TextAlignment.Left,
                "right" => System.Windows.TextAlignment.Right,
                _ => System.Windows.TextAlignment.Center
            };
            ApplyAlignment(align);
        }
    }

    public void ResetToPlaceholder()
    {
        ResetDocument();
    }

    private void OnCanvasSelectionChanged(object? sender, LabelDesignElement? el)
    {
        // Selections caused by the card's own syncing are ignored.
        if (_syncingUi)
            return;

        if (FreeLabelStandaloneCardHelper.IsTextEditable(el))
        {
            _editingElement = el;
            _isBold = el!.IsBold;
            _isItalic = el.IsItalic;
            // The helper gets the sync-flag setter, so the toolbar updates it triggers do not push
            // style back into this element.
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
            return;
        }

        // A cleared selection falls back to the primary editable element so the toolbar keeps a
        // target; selecting a non-editable element keeps the current target.
        if (el == null && _liveDocument != null)
            _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
    }

    private void OnCanvasElementTextEdited(object? sender, LabelDesignElement? el)
    {
        if (_syncingUi)
            return;

        // Retargets to whichever element was edited, even null, which makes later pushes no-ops.
        _editingElement = el;
    }

    private void SelectFontInCombo(string fontFamily)
    {
        EnsureFontsLoaded();
        // Matched without regard to case; with no match the current selection stays.
        var index = _fontNames.FindIndex(n => n.Equals(fontFamily, StringComparison.OrdinalIgnoreCase));
        if (index >= 0)
        {
            // The flag keeps the resulting index change from pushing style, and finally clears it
            // even if the assignment throws.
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

    private void EnsureFontsLoaded()
    {
        // The non-empty list acts as the loaded marker, so the system font list is read only once.
        if (_fontNames.Count > 0)
            return;

        // Family sources, distinct and sorted without regard to case, so names differing only in
        // case appear once.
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
        // Selects "Segoe UI" if installed, otherwise the first font in sorted order.
        FontSelect.SelectedIndex = index >= 0 ? index : 0;
    }

    private void ResetDocument()
    {
        // Picks a target first so the placeholder can be written even before any selection has
        // happened.
        if (_editingElement == null && _liveDocument != null)
            _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);

        // Everything inside runs with syncing on, so the control updates here push nothing; the
        // element is styled directly below instead.
        _syncingUi = true;
        try
        {
            // Defaults: 14pt, centered, not bold, not italic, default font.
            _currentFontSize = 14;
            _currentAlignment = System.Windows.TextAlignment.Center;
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
                DesignCanvasView.BindDocument(null);
        }
        finally
        {
            _syncingUi = false;
        }
    }

    private void PushStyleToElement()
    {
        // Writes all five toolbar values together, and does nothing without a target or while
        // syncing.
        if (_editingElement == null || _syncingUi)
            return;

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
        // Out-of-range indexes, such as -1 while the list is empty, are ignored.
        if (_syncingUi || FontSelect.SelectedIndex < 0 || FontSelect.SelectedIndex >= _fontNames.Count)
            return;
        PushStyleToElement();
    }

    private void FontSizeMinus_Click(object sender, MouseButtonEventArgs e)
    {
        // Marks the click handled so it does not bubble further up.
        e.Handled = true;
        // Steps by one point; at 8 a minus click stays at 8.
        ApplyFontSize(_currentFontSize - 1);
    }

    private void FontSizePlus_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyFontSize(_currentFontSize + 1);
    }

    private void ApplyFontSize(double size)
    {
        // For example 73 becomes 72 and 7 becomes 8.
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
        // Toggle first, then refresh the visual, then push, so the element gets the new state.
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
        ApplyAlignment(System.Windows.TextAlignment.Left);
    }

    private void AlignCenter_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyAlignment(System.Windows.TextAlignment.Center);
    }

    private void AlignRight_Click(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyAlignment(System.Windows.TextAlignment.Right);
    }

    private void ApplyAlignment(System.Windows.TextAlignment alignment)
    {
        // State, visuals, push, in the same order as the other toolbar actions.
        _currentAlignment = alignment;
        SyncAlignmentButtons();
        PushStyleToElement();
    }

    private void SyncFontSizeLabel()
    {
        // Shown as a whole number in invariant culture, so 12.6 is shown as "13pt".
        FontSizeText.Text = _currentFontSize.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + "pt";
    }

    private void SyncStyleButtons()
    {
        SetToggleVisual(BoldButton, BoldLabel, _isBold);
        SetToggleVisual(ItalicButton, ItalicLabel, _isItalic);
        // Underline and strike are always drawn idle.
        SetToggleVisual(UnderlineButton, UnderlineLabel, false);
        SetToggleVisual(StrikeButton, StrikeLabel, false);
    }

    private void SyncAlignmentButtons()
    {
        SetAlignVisual(AlignLeftButton, _currentAlignment == System.Windows.TextAlignment.Left);
        SetAlignVisual(AlignCenterButton, _currentAlignment == System.Windows.TextAlignment.Center);
        SetAlignVisual(AlignRightButton, _currentAlignment == System.Windows.TextAlignment.Right);
    }

    /// <summary>
    /// Active buttons use the shared active token brushes for background, border and label text;
    /// idle ones get a white background and the idle tokens.
    /// </summary>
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
    /// Alignment buttons change only background and border; their icon text keeps its colour.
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

    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        // A frozen brush is immutable, so WPF skips change tracking and it can be shared across
        // threads.
        brush.Freeze();
        return brush;
    }
}
