/*
 * Hosts a label design canvas and a formatting toolbar, and keeps one editable text element in
 * step with the toolbar state. Toolbar clicks update private fields (size, alignment, bold,
 * italic), refresh the button visuals, then push the whole style set onto the element held in
 * _editingElement. Canvas selection events run the other way, loading an element's style back into
 * the fields and toolbar. _syncingUi is the shared guard: while it is set, font-combo changes and
 * canvas events are ignored so programmatic UI updates don't write back to the element. Every
 * capture method first ends any inline edit with commit, so pending typing is included in the
 * JSON, print document or XAML output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class MajistralEtiketiLabelCard : UserControl, IFreeLabelStandaloneCard
    {
        /// <summary>
        /// Text written into the editing element on reset, replacing whatever text it held.
        /// </summary>
        private const string PlaceholderText = "Majistral Etiket Varsayılan Şablonu Buraya Gelecek";

        /// <summary>
        /// Sorted, de-duplicated system font names. An index in this list matches
        /// FontSelect.SelectedIndex, so the list is filled once and never reordered.
        /// </summary>
        private readonly List<string> _fontNames = [];
        /// <summary>
        /// True while code is changing toolbar controls or the canvas; handlers check it so those
        /// changes are not pushed back onto the element.
        /// </summary>
        private bool _syncingUi;
        private double _currentFontSize = 14;
        private TextAlignment _currentAlignment = TextAlignment.Center;
        private bool _isBold;
        private bool _isItalic;
        /// <summary>
        /// Document returned by the helper in ApplyDesignDocument; null before that, in which case
        /// DesignJson returns empty and reset binds the canvas to null.
        /// </summary>
        private LabelDesignDocument? _liveDocument;
        /// <summary>
        /// Element the toolbar reads from and writes to; null when no editable text element has
        /// been found.
        /// </summary>
        private LabelDesignElement? _editingElement;

        public string DesignJson
        {
            // Ends the inline edit with commit before serializing so unsaved keystrokes are in the
            // JSON; returns an empty string when no document has been applied.
            get
            {
                DesignCanvasView.EndInlineTextEdit(commit: true);
                return _liveDocument != null
                    ? LabelDesignJson.Serialize(_liveDocument)
                    : string.Empty;
            }
        }

        public bool HasGondericiAliciComponent => false;

        public double CurrentFontSize => _currentFontSize;
        public TextAlignment CurrentTextAlignment => _currentAlignment;
        /// <summary>
        /// Maps the combo's index into _fontNames and falls back to "Segoe UI" when nothing valid
        /// is selected, for example index -1 before fonts are loaded.
        /// </summary>
        public string CurrentFontFamily =>
            FontSelect.SelectedIndex >= 0 && FontSelect.SelectedIndex < _fontNames.Count
                ? _fontNames[FontSelect.SelectedIndex]
                : "Segoe UI";

        public MajistralEtiketiLabelCard()
        {
            InitializeComponent();
            DesignCanvasView.SelectionChanged += OnCanvasSelectionChanged;
            DesignCanvasView.ElementTextEdited += OnCanvasElementTextEdited;
            // Fonts load on Loaded, and the placeholder reset runs only if no document arrived
            // earlier, so a document applied before loading is not overwritten.
            Loaded += (_, _) =>
            {
                EnsureFontsLoaded();
                if (_liveDocument == null)
                {
                    ResetDocument();
                }
            };

            // SelectedIndexProperty is watched through a DependencyPropertyDescriptor, so every
            // index change, including a programmatic one, reaches OnFontSelectionChanged;
            // SelectFontInCombo brackets its changes with _syncingUi to keep them from being
            // pushed.
            var fontNotifier = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(
                Inputs.SettingsCompactSelect.SelectedIndexProperty,
                typeof(Inputs.SettingsCompactSelect));
            TrackedValueChangedHelper.Add(fontNotifier, FontSelect, (_, _) => OnFontSelectionChanged());
        }

        public void ApplyDesignDocument(LabelDesignDocument document)
        {
            // The helper gets the content surface, canvas and callbacks that set size, alignment
            // and _syncingUi and refresh the whole toolbar; its return value becomes the live
            // document.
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

            // The primary editable element then drives bold, italic and font, with "Segoe UI" used
            // when its font family is blank; if none is found, bold and italic keep their previous
            // values.
            _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
            if (_editingElement != null)
            {
                _isBold = _editingElement.IsBold;
                _isItalic = _editingElement.IsItalic;
                SelectFontInCombo(string.IsNullOrWhiteSpace(_editingElement.FontFamily)
                    ? "Segoe UI" : _editingElement.FontFamily!);
                SyncStyleButtons();
            }
        }

        public LabelDesignDocument? CapturePrintDocument(LabelDesignDocument? fallback = null)
        {
            // Commits the inline edit first so the printed content matches the screen, then passes
            // the live document (possibly null) and fallback to the helper.
            DesignCanvasView.EndInlineTextEdit(commit: true);
            return FreeLabelStandaloneCardHelper.CapturePrintDocument(_liveDocument, fallback);
        }

        public string CaptureContentXaml()
        {
            DesignCanvasView.EndInlineTextEdit(commit: true);
            // Converts the editing element's text to XAML, asking for the Alici variant
            // (preferGonderici: false); with no editing element an empty string is converted.
            return FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(
                _editingElement != null
                    ? FreeLabelStandaloneCardHelper.ResolveEditableText(_editingElement, preferGonderici: false)
                    : string.Empty);
        }

        public string? CaptureGondericiContentXaml() => null;
        public string? CaptureAliciContentXaml() => null;

        public void ApplyDualRoleContent(
            string? gondericiXaml,
            string? aliciXaml,
            bool preferGonderici)
        {
        }

        public void ApplyContentXaml(string? xaml)
        {
            // Inverse of CaptureContentXaml. Blank input or no editing element leaves everything
            // unchanged.
            if (string.IsNullOrWhiteSpace(xaml) || _editingElement == null)
            {
                return;
            }

            var plain = FreeLabelStandaloneCardHelper.ExtractPlainTextFromXaml(xaml);
            // A GondericiAlici element in the Alici role keeps this text in TextSecondary; every
            // other element gets it in Text.
            if (_editingElement.Type == LabelDesignElementType.GondericiAlici &&
                LabelDesignGondericiAliciRoles.IsAlici(_editingElement.BindingKey))
            {
                _editingElement.TextSecondary = plain;
                return;
            }

            _editingElement.Text = plain;
        }

        public void ApplyEditorPrefs(string? fontFamily, double fontSize, string? textAlignment)
        {
            // Each pref is applied only when present: a blank font, a size of zero or less and a
            // blank alignment are skipped.
            EnsureFontsLoaded();

            if (!string.IsNullOrWhiteSpace(fontFamily))
            {
                SelectFontInCombo(fontFamily);
            }

            if (fontSize > 0)
            {
                // Goes through ApplyFontSize, so 100 becomes 72.
                ApplyFontSize(fontSize);
            }

            if (!string.IsNullOrWhiteSpace(textAlignment))
            {
                // Matching is case-insensitive; any other value, such as "justify", maps to
                // Center.
                ApplyAlignment(textAlignment.ToLowerInvariant() switch
                {
                    "left" => TextAlignment.Left,
                    "right" => TextAlignment.Right,
                    _ => TextAlignment.Center
                });
            }
        }

        public void ResetToPlaceholder()
        {
            ResetDocument();
        }

        private void OnCanvasSelectionChanged(object? sender, LabelDesignElement? el)
        {
            // Ignored while syncing. A text-editable selection becomes the editing element and
            // loads its style into the toolbar; a cleared selection (null) falls back to the
            // document's primary element, and a non-text selection leaves the current editing
            // element in place.
            if (_syncingUi)
            {
                return;
            }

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
                        SelectFontInCombo(string.IsNullOrWhiteSpace(el.FontFamily)
                            ? "Segoe UI" : el.FontFamily!);
                    },
                    syncing => _syncingUi = syncing);
            }
            else if (el == null && _liveDocument != null)
            {
                _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
            }
        }

        private void OnCanvasElementTextEdited(object? sender, LabelDesignElement? el)
        {
            // Ignored while syncing; otherwise the element whose text changed becomes the editing
            // element, even when it is null.
            if (_syncingUi)
            {
                return;
            }

            _editingElement = el;
        }

        private void SelectFontInCombo(string fontFamily)
        {
            EnsureFontsLoaded();
            // Case-insensitive lookup; an unknown font name leaves the combo unchanged.
            var index = _fontNames.FindIndex(n =>
                n.Equals(fontFamily, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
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
            // A non-empty list means fonts were already loaded, so this runs once.
            if (_fontNames.Count > 0)
            {
                return;
            }

            // Distinct drops names that differ only by case before ordering, so "arial" and
            // "Arial" become one entry.
            _fontNames.AddRange(
                Fonts.SystemFontFamilies
                    .Select(f => f.Source)
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
            FontSelect.ItemsSource = _fontNames;
            SelectDefaultFontInCombo();
        }

        private void SelectDefaultFontInCombo()
        {
            var segoeIndex = _fontNames.FindIndex(n =>
                n.Equals("Segoe UI", StringComparison.OrdinalIgnoreCase));
            // Uses "Segoe UI" when installed, otherwise the first font alphabetically.
            FontSelect.SelectedIndex = segoeIndex >= 0 ? segoeIndex : 0;
        }

        private void ResetDocument()
        {
            // If no editing element has been chosen yet, the document's primary one is used.
            if (_editingElement == null && _liveDocument != null)
            {
                _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
            }

            // Restores the toolbar defaults (14pt, centered, not bold or italic, default font)
            // under _syncingUi so the refreshes don't trigger separate pushes.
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
                    // Applied directly rather than through PushStyleToElement, which returns early
                    // while _syncingUi is set.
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
                    // With no element and no document, the canvas is bound to null.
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
            // Sends the full toolbar state, not just the changed property; skipped when there is
            // no element or while syncing.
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
            // Out-of-range indexes are ignored; PushStyleToElement reads the name itself through
            // CurrentFontFamily.
            if (_syncingUi || FontSelect.SelectedIndex < 0 ||
                FontSelect.SelectedIndex >= _fontNames.Count)
            {
                return;
            }

            PushStyleToElement();
        }

        private void FontSizeMinus_Click(object sender, MouseButtonEventArgs e)
        {
            // Marks the mouse-up handled so it does not bubble further. Each step is 1pt, so
            // pressing minus at 8 stays at 8 after the clamp.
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
            // Clamped to 8–72 inclusive, so 7 becomes 8 and 73 becomes 72, before the label and
            // the element are updated.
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
            // Flips the local state, redraws the style buttons, then pushes the full style.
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

        private void Underline_Click(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Strike_Click(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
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

        private void ApplyAlignment(TextAlignment alignment)
        {
            _currentAlignment = alignment;
            SyncAlignmentButtons();
            PushStyleToElement();
        }

        private void SyncFontSizeLabel()
        {
            // Rounds to whole points with the invariant culture, so 14.6 shows "15pt".
            FontSizeText.Text = _currentFontSize.ToString("0", CultureInfo.InvariantCulture) + "pt";
        }

        private void SyncStyleButtons()
        {
            SetToggleVisual(BoldButton, BoldLabel, _isBold);
            SetToggleVisual(ItalicButton, ItalicLabel, _isItalic);
            SetToggleVisual(UnderlineButton, UnderlineLabel, isActive: false);
            SetToggleVisual(StrikeButton, StrikeLabel, isActive: false);
        }

        private void SyncAlignmentButtons()
        {
            // Marks the button matching _currentAlignment active and the other two idle.
            SetAlignVisual(AlignLeftButton, _currentAlignment == TextAlignment.Left);
            SetAlignVisual(AlignCenterButton, _currentAlignment == TextAlignment.Center);
            SetAlignVisual(AlignRightButton, _currentAlignment == TextAlignment.Right);
        }

        private static void SetToggleVisual(Border border, TextBlock label, bool isActive)
        {
            // The active state uses the shared token brushes for background, border and label; the
            // idle state restores a white background.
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
        /// Like SetToggleVisual but changes only the border, since the align buttons have no named
        /// label; the idle border repeats the XAML default color.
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
            // Parses the hex string into a brush and freezes it, which makes it read-only in WPF.
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
            brush.Freeze();
            return brush;
        }
    }
}
