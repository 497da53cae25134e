/*
 * Backs a WPF card that edits a label design document on a canvas and styles its editable text
 * from a toolbar with font, size, bold, italic and alignment controls. The host loads a design
 * through ApplyDesignDocument or the JSON setter. It reads results back through DesignJson,
 * CapturePrintDocument and the Capture content methods. When the design holds a GondericiAlici
 * element, that one element carries both texts: Text for the Gonderici role and TextSecondary for
 * Alici, with BindingKey choosing which one shows. The card keeps a XAML copy of each role and
 * must stash the active role's text before switching roles or capturing. Toolbar state lives in
 * fields and is pushed to the current editing element, while _syncingUi blocks that push whenever
 * the toolbar is being filled from an element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class KargoEtiketiLabelCard : UserControl, IFreeLabelStandaloneCard
    {
        /// <summary>
        /// Text written into the editing element by ResetDocument, replacing whatever it held.
        /// </summary>
        private const string PlaceholderText = "Kargo Etiket Varsayılan Şablonu Buraya Gelecek";

        /// <summary>
        /// Items source of FontSelect, so a combo index is an index into this list; it is filled
        /// once and not reordered afterwards.
        /// </summary>
        private readonly List<string> _fontNames = new();
        /// <summary>
        /// Set while the toolbar is filled from an element or the combo is set in code; handlers
        /// and PushStyleToElement return early while it is true, so those programmatic changes are
        /// not written back to the element.
        /// </summary>
        private bool _syncingUi;
        /// <summary>
        /// Toolbar state mirrored onto the editing element; 14 and Center are the values
        /// ResetDocument returns to, and 14 matches the size label shown in the markup.
        /// </summary>
        private double _currentFontSize = 14;
        private TextAlignment _currentAlignment = TextAlignment.Center;
        private bool _isBold;
        private bool _isItalic;
        /// <summary>
        /// True only when the loaded design has a GondericiAlici element; every dual-role method
        /// returns early when it is false.
        /// </summary>
        private bool _hasGondericiAlici;
        /// <summary>
        /// Which role the shared element currently shows; it decides whether stashing reads Text or
        /// TextSecondary.
        /// </summary>
        private bool _activeRoleIsGonderici = true;
        /// <summary>
        /// Per-role copies of the text as XAML; after edits the element holds only the active
        /// role's live text, so the other role's text is kept here between switches.
        /// </summary>
        private string? _gondericiXaml;
        private string? _aliciXaml;
        /// <summary>
        /// Set by SetToggleSelection so that a toggle change made in code does not run the
        /// stash-and-reload in OnSenderReceiverToggleChanged.
        /// </summary>
        private bool _suppressToggleHandler;
        /// <summary>
        /// Document bound to the canvas and serialized by DesignJson; it is null before any design
        /// is applied or after a blank JSON value is set.
        /// </summary>
        private LabelDesignDocument? _liveDocument;
        /// <summary>
        /// Element that toolbar changes are pushed to; it follows canvas selection and falls back
        /// to the primary editable element.
        /// </summary>
        private LabelDesignElement? _editingElement;

        public string? DesignJson
        {
            // Reading has side effects: it ends the inline edit, stashes the active role and
            // writes both role texts into the element, so the serialized result includes edits
            // still in progress. It returns an empty string when no document is loaded.
            get
            {
                DesignCanvasView.EndInlineTextEdit();
                StashActiveRoleXaml();
                SyncDualTextsIntoLiveDocument();

                if (_liveDocument is not null)
                {
                    return LabelDesignJson.Serialize(_liveDocument);
                }

                return string.Empty;
            }
            // A null, empty or whitespace value clears the document instead of being deserialized.
            private set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    _liveDocument = null;
                    return;
                }

                _liveDocument = LabelDesignJson.Deserialize(value);
            }
        }

        public bool HasGondericiAliciComponent => _hasGondericiAlici;
        public double CurrentFontSize => _currentFontSize;
        public TextAlignment CurrentTextAlignment => _currentAlignment;
        /// <summary>
        /// Falls back to "Segoe UI" when the combo index is outside the list, for example -1 before
        /// fonts are loaded.
        /// </summary>
        public string CurrentFontFamily => FontSelect.SelectedIndex >= 0 && FontSelect.SelectedIndex < _fontNames.Count
            ? _fontNames[FontSelect.SelectedIndex]
            : "Segoe UI";

        public KargoEtiketiLabelCard()
        {
            InitializeComponent();
            DesignCanvasView.SelectionChanged += OnCanvasSelectionChanged;
            DesignCanvasView.ElementTextEdited += OnCanvasElementTextEdited;
            // Fonts load on first display; if no design was applied before then, the card shows
            // the placeholder state.
            Loaded += (_, _) =>
            {
                EnsureFontsLoaded();

                if (_liveDocument is null)
                {
                    ResetDocument();
                }
            };

            // SelectedIndex changes are observed through a dependency property descriptor while the
            // combo is loaded; nothing is hooked if no descriptor is returned.
            TrackedValueChangedHelper.Add(DependencyPropertyDescriptor
                .FromProperty(Inputs.SettingsCompactSelect.SelectedIndexProperty, typeof(Inputs.SettingsCompactSelect)),
                FontSelect, (_, _) => OnFontSelectionChanged());

            // Same pattern for the toggle; its handler is gated by _suppressToggleHandler when the
            // value is set in code.
            TrackedValueChangedHelper.Add(DependencyPropertyDescriptor
                .FromProperty(KargoSenderReceiverToggle.IsGondericiSelectedProperty, typeof(KargoSenderReceiverToggle)),
                SenderReceiverToggle, (_, _) => OnSenderReceiverToggleChanged());
        }

        /// <summary>
        /// Etiket temasını yükler. Gönderici/alıcı bileşeni varsa
        /// toggle görünür olur ve iki içerik de hafızada tutulur.
        /// </summary>
        public void ApplyDesignDocument(LabelDesignDocument document)
        {
            _hasGondericiAlici = FreeLabelStandaloneCardHelper.HasGondericiAlici(document);
            SenderReceiverToggle.Visibility = _hasGondericiAlici ? Visibility.Visible : Visibility.Collapsed;

            var preferGonderici = true;
            if (_hasGondericiAlici)
            {
                var glElement = FreeLabelStandaloneCardHelper.FindGondericiAliciElement(document);
                // The element's current BindingKey decides the starting role, and any key not
                // recognised as Alici starts on Gonderici. The null-forgiving operator relies on
                // HasGondericiAlici having found the element.
                preferGonderici = !LabelDesignGondericiAliciRoles.IsAlici(glElement!.BindingKey);

                // Both role caches are filled from the incoming element before the helper builds
                // the live document, so the inactive role's text survives later switches.
                _gondericiXaml = FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(glElement.Text);
                _aliciXaml = FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(glElement.TextSecondary);
                _activeRoleIsGonderici = preferGonderici;
                SetToggleSelection(preferGonderici);
            }

            // The callbacks let the helper set font size and alignment, refresh the toolbar, and
            // raise or lower _syncingUi around its own updates.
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
                preferGondericiRole: preferGonderici);

            // Bold and italic are not passed through the helper callbacks, so they are read from
            // the primary editable element here and the buttons are refreshed.
            _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
            if (_editingElement is not null)
            {
                _isBold = _editingElement.IsBold;
                _isItalic = _editingElement.IsItalic;
                SelectFontInCombo(string.IsNullOrWhiteSpace(_editingElement.FontFamily)
                    ? "Segoe UI"
                    : _editingElement.FontFamily);
                SyncStyleButtons();
            }
        }

        /// <summary>
        /// Uses the same three-step order as DesignJson: end the inline edit, stash the active
        /// role, then write both roles into the element. Reversing the last two steps would write
        /// stale caches. The fallback is handed to the helper unchanged.
        /// </summary>
        public LabelDesignDocument? CapturePrintDocument(LabelDesignDocument? fallback = null)
        {
            DesignCanvasView.EndInlineTextEdit();
            StashActiveRoleXaml();
            SyncDualTextsIntoLiveDocument();
            return FreeLabelStandaloneCardHelper.CapturePrintDocument(_liveDocument, fallback);
        }

        public string? CaptureContentXaml()
        {
            DesignCanvasView.EndInlineTextEdit();
            StashActiveRoleXaml();

            // For a dual-role design, returns only the active role's cached XAML, or an empty
            // string when that cache is null.
            if (_hasGondericiAlici)
            {
                return (_activeRoleIsGonderici ? _gondericiXaml : _aliciXaml) ?? string.Empty;
            }

            // Otherwise wraps the editable element's resolved text as XAML; with no editing element
            // the XAML holds empty text.
            return FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(
                _editingElement is null ? string.Empty : FreeLabelStandaloneCardHelper.ResolveEditableText(_editingElement, preferGonderici: true));
        }

        public string? CaptureGondericiContentXaml()
        {
            // Returns null rather than empty text when there is no GondericiAlici component, so
            // callers can tell a missing component from an empty role. Stashing first includes the
            // active role's latest edit.
            if (!_hasGondericiAlici)
            {
                return null;
            }

            DesignCanvasView.EndInlineTextEdit();
            StashActiveRoleXaml();
            return _gondericiXaml;
        }

        public string? CaptureAliciContentXaml()
        {
            if (!_hasGondericiAlici)
            {
                return null;
            }

            DesignCanvasView.EndInlineTextEdit();
            StashActiveRoleXaml();
            return _aliciXaml;
        }

        public void ApplyDualRoleContent(string? gondericiXaml, string? aliciXaml, bool preferGonderici)
        {
            // Ignored when the component is absent. Caches are replaced before LoadRoleOntoCanvas
            // so it writes the new active text onto the element, and the final sync writes the
            // other role too. A null or blank cache leaves the element's existing text in place.
            if (!_hasGondericiAlici)
            {
                return;
            }

            _gondericiXaml = gondericiXaml;
            _aliciXaml = aliciXaml;
            _activeRoleIsGonderici = preferGonderici;
            SetToggleSelection(preferGonderici);
            LoadRoleOntoCanvas(preferGonderici);
            SyncDualTextsIntoLiveDocument();
        }

        public void ApplyContentXaml(string? xaml)
        {
            if (string.IsNullOrWhiteSpace(xaml) || _editingElement is null)
            {
                return;
            }

            // Only plain text is kept, so formatting in the incoming XAML is dropped; the cache is
            // rebuilt from that plain text so it matches the element.
            var plainText = FreeLabelStandaloneCardHelper.ExtractPlainTextFromXaml(xaml);
            // On the shared element, the text goes to Text or TextSecondary according to the
            // active role.
            if (_editingElement.Type == LabelDesignElementType.GondericiAlici)
            {
                if (_activeRoleIsGonderici)
                {
                    _editingElement.Text = plainText;
                    _gondericiXaml = FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(plainText);
                }
                else
                {
                    _editingElement.TextSecondary = plainText;
                    _aliciXaml = FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(plainText);
                }

                return;
            }

            _editingElement.Text = plainText;
        }

        public void ApplyEditorPrefs(string? fontFamily, double fontSize, string? textAlignment)
        {
            // Fonts load first so SelectFontInCombo can find the family's index even before Loaded
            // has run; an unknown family leaves the selection unchanged.
            EnsureFontsLoaded();

            if (!string.IsNullOrWhiteSpace(fontFamily))
            {
                SelectFontInCombo(fontFamily);
            }

            // Zero or negative sizes are ignored; positive ones are clamped by ApplyFontSize, so
            // 100 becomes 72 and 5 becomes 8.
            if (fontSize > 0)
            {
                ApplyFontSize(fontSize);
            }

            if (!string.IsNullOrWhiteSpace(textAlignment))
            {
                // Matching ignores case, so "Left" or "RIGHT" map as expected; any other text,
                // such as "justify", falls to Center.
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
            // Dual-role state is cleared and the toggle hidden before the document is reset.
            _hasGondericiAlici = false;
            _gondericiXaml = null;
            _aliciXaml = null;
            SenderReceiverToggle.Visibility = Visibility.Collapsed;
            ResetDocument();
        }

        private void OnSenderReceiverToggleChanged()
        {
            // Skipped when the change came from SetToggleSelection, when there is no component, or
            // while the toolbar is being synced.
            if (_suppressToggleHandler || !_hasGondericiAlici || _syncingUi)
            {
                return;
            }

            DesignCanvasView.EndInlineTextEdit();
            // Stashing must happen before _activeRoleIsGonderici flips, so the edited text is
            // saved under the role that was showing; flipping first would store it under the other
            // role.
            StashActiveRoleXaml();
            _activeRoleIsGonderici = SenderReceiverToggle.IsGondericiSelected;
            LoadRoleOntoCanvas(_activeRoleIsGonderici);
            SyncDualTextsIntoLiveDocument();
        }

        private void SetToggleSelection(bool isGonderici)
        {
            // The flag is lowered in finally, so an exception while setting the property cannot
            // leave the toggle handler permanently disabled.
            _suppressToggleHandler = true;
            try
            {
                SenderReceiverToggle.IsGondericiSelected = isGonderici;
                _activeRoleIsGonderici = isGonderici;
            }
            finally
            {
                _suppressToggleHandler = false;
            }
        }

        private void StashActiveRoleXaml()
        {
            if (!_hasGondericiAlici || _liveDocument is null)
            {
                return;
            }

            var element = FreeLabelStandaloneCardHelper.FindGondericiAliciElement(_liveDocument);
            if (element is null)
            {
                return;
            }

            // Only the active role is read: Text for Gonderici and TextSecondary for Alici. The
            // other cache is left as it was.
            if (_activeRoleIsGonderici)
            {
                _gondericiXaml = FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(element.Text);
            }
            else
            {
                _aliciXaml = FreeLabelStandaloneCardHelper.CapturePlainTextAsXaml(element.TextSecondary);
            }
        }

        private void LoadRoleOntoCanvas(bool gonderici)
        {
            var element = _liveDocument is null
                ? null
                : FreeLabelStandaloneCardHelper.FindGondericiAliciElement(_liveDocument);
            if (element is null)
            {
                return;
            }

            // BindingKey is what makes the shared element show one role or the other.
            element.BindingKey = gonderici ? "Gonderici" : "Alici";

            var xaml = gonderici ? _gondericiXaml : _aliciXaml;
            // A blank cache leaves the element's current text for that role untouched.
            if (!string.IsNullOrWhiteSpace(xaml))
            {
                var plainText = FreeLabelStandaloneCardHelper.ExtractPlainTextFromXaml(xaml);
                if (gonderici)
                {
                    element.Text = plainText;
                }
                else
                {
                    element.TextSecondary = plainText;
                }
            }

            // The shared element becomes the toolbar target, and the toolbar is reloaded from its
            // style, using "Segoe UI" when it has no font family.
            _editingElement = element;
            FreeLabelStandaloneCardHelper.LoadToolbarFromElement(
                element,
                size => _currentFontSize = size,
                align => _currentAlignment = align,
                () =>
                {
                    SyncFontSizeLabel();
                    SyncStyleButtons();
                    SyncAlignmentButtons();
                    SelectFontInCombo(string.IsNullOrWhiteSpace(element.FontFamily)
                        ? "Segoe UI"
                        : element.FontFamily);
                },
                syncing => _syncingUi = syncing);
        }

        private void SyncDualTextsIntoLiveDocument()
        {
            if (!_hasGondericiAlici || _liveDocument is null)
            {
                return;
            }

            var element = FreeLabelStandaloneCardHelper.FindGondericiAliciElement(_liveDocument);
            if (element is null)
            {
                return;
            }

            var gPlain = FreeLabelStandaloneCardHelper.ExtractPlainTextFromXaml(_gondericiXaml);
            var aPlain = FreeLabelStandaloneCardHelper.ExtractPlainTextFromXaml(_aliciXaml);

            // Empty plain text never overwrites the element, so a role with no cached text keeps
            // whatever the element already holds.
            if (!string.IsNullOrEmpty(gPlain))
            {
                element.Text = gPlain;
            }

            if (!string.IsNullOrEmpty(aPlain))
            {
                element.TextSecondary = aPlain;
            }

            // BindingKey is written last so the stored document reopens on the role that was
            // active.
            element.BindingKey = _activeRoleIsGonderici ? "Gonderici" : "Alici";
        }

        private void OnCanvasSelectionChanged(object? sender, LabelDesignElement? el)
        {
            // Selection events raised while the helper loads the toolbar are ignored.
            if (_syncingUi)
            {
                return;
            }

            if (FreeLabelStandaloneCardHelper.IsTextEditable(el))
            {
                _editingElement = el;
                _isBold = el!.IsBold;
                _isItalic = el.IsItalic;

                // Selecting the shared element moves the toggle to the role its BindingKey names,
                // without triggering a reload through the toggle handler.
                if (el.Type == LabelDesignElementType.GondericiAlici)
                {
                    var isGondericiRole = !LabelDesignGondericiAliciRoles.IsAlici(el.BindingKey);
                    _activeRoleIsGonderici = isGondericiRole;
                    SetToggleSelection(isGondericiRole);
                }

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
            else if (el is null && _liveDocument is not null)
            {
                // Clearing the selection keeps a toolbar target by falling back to the primary
                // editable element; a non-editable selection leaves the current target as it is.
                _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
            }
        }

        private void OnCanvasElementTextEdited(object? sender, LabelDesignElement? el)
        {
            if (_syncingUi)
            {
                return;
            }

            // Each edit is stashed right away so the role caches never lag behind the canvas.
            _editingElement = el;
            if (_hasGondericiAlici)
            {
                StashActiveRoleXaml();
            }
        }

        private void SelectFontInCombo(string fontFamily)
        {
            EnsureFontsLoaded();
            // The comparison ignores case, so "segoe ui" selects "Segoe UI"; no match leaves the
            // combo as it is.
            var idx = _fontNames.FindIndex(n => n.Equals(fontFamily, StringComparison.OrdinalIgnoreCase));
            if (idx >= 0)
            {
                // Guarded so the resulting SelectedIndex change is not pushed back to the element.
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
            // A non-empty list means fonts were already loaded.
            if (_fontNames.Count > 0)
            {
                return;
            }

            // Family names are de-duplicated and sorted ignoring case, so names differing only by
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
            var idx = _fontNames.FindIndex(n => n.Equals("Segoe UI", StringComparison.OrdinalIgnoreCase));
            // Prefers "Segoe UI", otherwise the first font in the sorted list.
            FontSelect.SelectedIndex = idx >= 0 ? idx : 0;
        }

        private void ResetDocument()
        {
            // Without a target yet, the primary editable element of the live document is used.
            if (_editingElement is null && _liveDocument is not null)
            {
                _editingElement = FreeLabelStandaloneCardHelper.FindPrimaryEditableElement(_liveDocument);
            }

            // The guard stays up for the whole reset, which makes PushStyleToElement do nothing;
            // that is why the style is applied to the element directly below.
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
                    // With neither an element nor a document, the canvas is unbound.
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
            if (_editingElement is null || _syncingUi)
            {
                return;
            }

            // All five toolbar values are sent together, so changing one also writes the current
            // values of the others.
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
            // Indexes outside the list, such as -1 when the selection is cleared, are ignored.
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
            // Changes the size by one point per click; at 8 the minus button has no effect because
            // of the clamp.
            ApplyFontSize(_currentFontSize - 1);
        }

        private void FontSizePlus_Click(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            ApplyFontSize(_currentFontSize + 1);
        }

        private void ApplyFontSize(double size)
        {
            // Range is 8 to 72 points; for example, 72 + 1 is clamped back to 72.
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

        private void Underline_Click(object sender, MouseButtonEventArgs e)
        {
            // The click is consumed without changing any state; SyncStyleButtons always draws this
            // button idle.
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
            // Formatted with no decimals in invariant culture, so 14 shows "14pt" and 12.6 shows
            // "13pt".
            FontSizeText.Text = _currentFontSize.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + "pt";
        }

        private void SyncStyleButtons()
        {
            SetToggleVisual(BoldButton, BoldLabel, _isBold);
            SetToggleVisual(ItalicButton, ItalicLabel, _isItalic);
            // Underline and strike are drawn idle because the card keeps no state for them.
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
            }
            else
            {
                border.Background = Brushes.White;
                border.BorderBrush = TarifEtiketiLabelTokens.FreeLabelFormatIdleBorderBrush;
                label.Foreground = TarifEtiketiLabelTokens.FreeLabelFormatIdleForegroundBrush;
            }
        }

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
                // Idle alignment borders get a new frozen brush on each call rather than a token
                // brush.
                border.BorderBrush = CreateBrush("#E6EBF2");
            }
        }

        private static SolidColorBrush CreateBrush(string hex)
        {
            // ConvertFromString throws for a string it cannot parse; freezing makes the brush
            // read-only, which lets WPF share it without change tracking.
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
            brush.Freeze();
            return brush;
        }
    }
}
