/*
 * Hosts a free-form label design on a canvas and keeps a format toolbar in step with one text
 * element at a time, the editing element. Canvas selection and text-edit events choose that
 * element. Toolbar clicks change the cached font size, alignment, bold and italic, then push all
 * of them onto the element, and loading a design or selecting an element pulls its values back
 * into the toolbar. The _syncingUi flag is raised around programmatic toolbar changes so they do
 * not echo back onto the element. Saving and printing first commit any inline text edit, so the
 * returned design holds the typed text.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets;

/// <summary>
/// Serbest etiket kartı: dizaynı tuvalde gösterir ve kaydedilmiş JSON olarak geri verir.
/// Altındaki format araç çubuğu seçili tuval elemanının yazı stilini değiştirir.
/// </summary>
public partial class SerbestEtiketiLabelCard : UserControl, IFreeLabelStandaloneCard
{
    /// <summary>
    /// System font names, filled once by EnsureFontsLoaded. FontSelect's SelectedIndex indexes into
    /// this list, so the two must keep the same order.
    /// </summary>
    private readonly List<string> _fontNames = [];
    private double _currentFontSize = 14d;
    private TextAlignment _currentAlignment = TextAlignment.Center;
    /// <summary>
    /// Raised while code sets toolbar state; the canvas handlers, the font handler and
    /// PushStyleToElement return early while it is set.
    /// </summary>
    private bool _syncingUi;
    private bool _isBold;
    private bool _isItalic;
    private LabelDesignDocument? _liveDocument;
    /// <summary>
    /// Canvas element the toolbar edits. While it is null, toolbar clicks only change the cached
    /// values.
    /// </summary>
    private LabelDesignElement? _editingElement;

    private const string PlaceholderText = "Serbest Etiket Varsayılan Şablonu Buraya Gelecek";

    public string DesignJson
    {
        get
        {
            // Committing the inline edit first makes the serialized design include text still
            // being typed. Without a bound document the result is an empty string.
            DesignCanvasView.EndInlineTextEdit(true);
            return _liveDocument is null ? string.Empty : LabelDesignJson.Serialize(_liveDocument);
        }
    }

    /// <summary>
    /// Serbest etiket modelinde alıcı / gönderici blokları yoktur.
    /// </summary>
    public bool HasGondericiAliciComponent => false;

    public double CurrentFontSize => _currentFontSize;

    public TextAlignment CurrentTextAlignment => _currentAlignment;

    /// <summary>
    /// Falls back to "Segoe UI" while the index is -1 or outside the list, for example before the
    /// font list is loaded.
    /// </summary>
    public string CurrentFontFamily =>
        FontSelect.SelectedIndex >= 0 && FontSelect.SelectedIndex < _fontNames.Count
            ? _fontNames[FontSelect.SelectedIndex]
            : "Segoe UI";

    public SerbestEtiketiLabelCard()
    {
        InitializeComponent();
        DesignCanvasView.SelectionChanged += OnCanvasSelectionChanged;
        DesignCanvasView.ElementTextEdited += OnCanvasElementTextEdited;

        // Fonts are loaded on first show. The placeholder reset runs only if no design was applied
        // before the control loaded, so an applied design is not overwritten.
        Loaded += (_, __) =>
        {
            EnsureFontsLoaded();
            if (_liveDocument is null)
            {
                ResetDocument();
            }
        };

        // Yazı tipi seçimindeki SelectedIndex değişimini izler.
        TrackedValueChangedHelper.Add(System.ComponentModel.DependencyPropertyDescriptor
            .FromProperty(Inputs.SettingsCompactSelect.SelectedIndexProperty, typeof(Inputs.SettingsCompactSelect)),
            FontSelect, (_, __) => OnFontSelectionChanged());
    }

    /// <summary>
    /// Dizaynı hem yükler hem de araç çubuğunu seçili eleman değerleriyle senkronize eder.
    /// </summary>
    public void ApplyDesignDocument(LabelDesignDocument? document)
    {
        // The helper gets setters for the cached size and alignment, a callback that redraws the
        // toolbar, and a toggle for _syncingUi. It returns the live document that later saves and
        // prints use.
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

        // After loading, the primary editable element becomes the target, and its bold, italic and
        // font replace the toolbar state; a blank font family shows as "Segoe UI".
        _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
        if (_editingElement is not null)
        {
            _isBold = _editingElement.IsBold;
            _isItalic = _editingElement.IsItalic;
            SelectFontInCombo(string.IsNullOrWhiteSpace(_editingElement.FontFamily) ? "Segoe UI" : _editingElement.FontFamily);
            SyncStyleButtons();
        }
    }

    /// <summary>
    /// Satır içi düzenlemeyi tamamlayıp yazdırılacak dizaynı döndürür.
    /// </summary>
    public LabelDesignDocument? CapturePrintDocument(LabelDesignDocument? fallback = null)
    {
        DesignCanvasView.EndInlineTextEdit(commit: true);
        return FreeLabelStandaloneCardHelper.CapturePrintDocument(_liveDocument, fallback, null);
    }

    /// <summary>
    /// Düzenlenen elemanın metnini XAML olarak döndürür; eleman yoksa boş metin kullanılır.
    /// </summary>
    public string? CaptureContentXaml()
    {
        DesignCanvasView.EndInlineTextEdit(commit: true);
        // Without an editing element the XAML is built from an empty string.
        return FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(_editingElement is null ? string.Empty : FreeLabelStandaloneCardHelper.ResolveEditableText(_editingElement, true));
    }

    public string? CaptureGondericiContentXaml() => null;

    public string? CaptureAliciContentXaml() => null;

    public void ApplyDualRoleContent(string? gondericiXaml, string? aliciXaml, bool preferGonderici)
    {
        // Bu kart alıcı/gönderici metin rolü kullanmaz.
    }

    public void ApplyContentXaml(string xaml)
    {
        // Blank XAML or no target element leaves the design untouched.
        if (string.IsNullOrWhiteSpace(xaml) || _editingElement is null)
        {
            return;
        }

        var text = FreeLabelStandaloneCardHelper.ExtractPlainTextFromXaml(xaml);
        // For a sender/receiver element bound to the receiver role the text goes to TextSecondary;
        // every other element gets it in Text.
        if (_editingElement.Type == LabelDesignElementType.GondericiAlici
            && LabelDesignGondericiAliciRoles.IsAlici(_editingElement.BindingKey))
        {
            _editingElement.TextSecondary = text;
            return;
        }

        _editingElement.Text = text;
    }

    /// <summary>
    /// Kaydedilmiş şablonun araç çubuğu tercihlerini kartı yeniden açmadan uygular.
    /// </summary>
    public void ApplyEditorPrefs(string fontFamily, double fontSize, string textAlignment)
    {
        EnsureFontsLoaded();
        if (!string.IsNullOrWhiteSpace(fontFamily))
        {
            SelectFontInCombo(fontFamily);
        }

        // Non-positive sizes are ignored. Others are clamped by ApplyFontSize, so a saved 100
        // becomes 72 and 5 becomes 8.
        if (fontSize > 0)
        {
            ApplyFontSize(fontSize);
        }

        if (!string.IsNullOrWhiteSpace(textAlignment))
        {
            // Matching is case-insensitive, and anything other than left or right, such as
            // "justify" or "CENTER", becomes centered.
            var alignment = textAlignment.ToLowerInvariant() switch
            {
                "left" => TextAlignment.Left,
                "right" => TextAlignment.Right,
                _ => TextAlignment.Center
            };
            ApplyAlignment(alignment);
        }
    }

    public void ResetToPlaceholder()
    {
        ResetDocument();
    }

    private void OnCanvasSelectionChanged(object? sender, LabelDesignElement? el)
    {
        // Selection events raised while the toolbar is being synced are ignored.
        if (_syncingUi)
        {
            return;
        }

        // Only text-editable elements become the target. Their style is loaded into the toolbar
        // under the sync guard so the loaded values are not pushed straight back.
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
            return;
        }

        // Clearing the selection falls back to the primary editable element so the toolbar keeps a
        // target; selecting a non-editable element keeps the previous target.
        if (el is null && _liveDocument is not null)
        {
            _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
        }
    }

    private void OnCanvasElementTextEdited(object? sender, LabelDesignElement? el)
    {
        if (_syncingUi)
        {
            return;
        }

        // The edited element becomes the target even if it was not selected first; a null argument
        // clears the target.
        _editingElement = el;
    }

    private void SelectFontInCombo(string fontFamily)
    {
        EnsureFontsLoaded();
        // Case-insensitive match; an unknown family leaves the current selection as it is.
        var idx = _fontNames.FindIndex(n => n.Equals(fontFamily, StringComparison.OrdinalIgnoreCase));
        if (idx >= 0)
        {
            // Guarding the SelectedIndex change stops OnFontSelectionChanged from pushing the font
            // onto the element while the toolbar is only being synced.
            _syncingUi = true;
            try
            {
                FontSelect.SelectedIndex = idx;
            }
            finally
            {
                _syncingUi = false;
            }
        }
    }

    private void EnsureFontsLoaded()
    {
        if (_fontNames.Count > 0)
        {
            return;
        }

        // Names differing only in case are kept once and sorted case-insensitively, and this order
        // is what the combo shows.
        _fontNames.AddRange(Fonts.SystemFontFamilies
            .Select(f => f.Source)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .OrderBy(n => n, StringComparer.OrdinalIgnoreCase));

        FontSelect.ItemsSource = _fontNames;
        SelectDefaultFontInCombo();
    }

    private void SelectDefaultFontInCombo()
    {
        var idx = _fontNames.FindIndex(n => n.Equals("Segoe UI", StringComparison.OrdinalIgnoreCase));
        // Falls back to index 0 when Segoe UI is not installed.
        FontSelect.SelectedIndex = idx >= 0 ? idx : 0;
    }

    private void ResetDocument()
    {
        // Picks a target first if none is set, so a design applied earlier still gets the
        // placeholder text.
        if (_editingElement is null && _liveDocument is not null)
        {
            _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
        }

        // Everything below runs under the sync guard, so the combo reset pushes nothing. The style
        // is then written once, explicitly, with the defaults: 14 pt, centered, default font, not
        // bold or italic.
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

            if (_editingElement is not null)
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
            else if (_liveDocument is null)
            {
                // With neither element nor document the canvas is bound to null.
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
        // With no target, or during a sync, the toolbar values stay cached only. The next push
        // sends size, alignment, font, bold and italic together.
        if (_editingElement is null || _syncingUi)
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
        // Skips an index outside the font list, such as -1 when nothing is selected.
        if (_syncingUi || FontSelect.SelectedIndex < 0 || FontSelect.SelectedIndex >= _fontNames.Count)
        {
            return;
        }

        PushStyleToElement();
    }

    private void FontSizeMinus_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        // Marking the mouse-up handled stops it from bubbling further to parent elements.
        e.Handled = true;
        ApplyFontSize(_currentFontSize - 1);
    }

    private void FontSizePlus_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyFontSize(_currentFontSize + 1);
    }

    private void ApplyFontSize(double size)
    {
        // Size stays within 8 to 72 pt; pressing minus at 8 gives 7, which is clamped back to 8.
        _currentFontSize = Math.Clamp(size, 8, 72);
        SyncFontSizeLabel();
        PushStyleToElement();
    }

    private void Reset_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
        ResetDocument();
    }

    private void Bold_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
        _isBold = !_isBold;
        SyncStyleButtons();
        PushStyleToElement();
    }

    private void Italic_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
        _isItalic = !_isItalic;
        SyncStyleButtons();
        PushStyleToElement();
    }

    private void Underline_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
    }

    private void Strike_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
    }

    private void AlignLeft_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyAlignment(TextAlignment.Left);
    }

    private void AlignCenter_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        e.Handled = true;
        ApplyAlignment(TextAlignment.Center);
    }

    private void AlignRight_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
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
        // Shows whole points in invariant culture, for example 14 as "14pt" and 12.4 as "12pt".
        FontSizeText.Text = _currentFontSize.ToString("0", CultureInfo.InvariantCulture) + "pt";
    }

    private void SyncStyleButtons()
    {
        SetToggleVisual(BoldButton, BoldLabel, _isBold);
        SetToggleVisual(ItalicButton, ItalicLabel, _isItalic);
        SetToggleVisual(UnderlineButton, UnderlineLabel, false);
        SetToggleVisual(StrikeButton, StrikeLabel, false);
    }

    private void SyncAlignmentButtons()
    {
        SetAlignVisual(AlignLeftButton, _currentAlignment == TextAlignment.Left);
        SetAlignVisual(AlignCenterButton, _currentAlignment == TextAlignment.Center);
        SetAlignVisual(AlignRightButton, _currentAlignment == TextAlignment.Right);
    }

    /// <summary>
    /// Active buttons get the shared active brushes from TarifEtiketiLabelTokens. Inactive ones
    /// return to a white background with the idle border and text brushes.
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
            border.Background = Brushes.White;
            border.BorderBrush = TarifEtiketiLabelTokens.FreeLabelFormatIdleBorderBrush;
            label.Foreground = TarifEtiketiLabelTokens.FreeLabelFormatIdleForegroundBrush;
        }
    }

    /// <summary>
    /// Works like SetToggleVisual but has no label to recolor. The idle border color matches the
    /// ToolbarButtonStyle border in the XAML.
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
            border.Background = Brushes.White;
            border.BorderBrush = CreateBrush("#E6EBF2");
        }
    }

    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        // Freezing makes the brush read-only, which lets WPF skip change tracking on it.
        brush.Freeze();
        return brush;
    }
}
