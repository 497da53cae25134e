/*
 * Renders a LabelDesignDocument onto a WPF canvas and turns mouse and keyboard input back into
 * changes on its elements. BindDocument subscribes to the document's collection, canvas and
 * per-element change events. Every change flows through OnElementsChanged or OnElementChanged into
 * RebuildAll or ApplyElementToView, which build or update the Border views kept in _views by
 * element Id. Selection chrome (frame, drag surface, resize handles, delete button) lives on
 * ChromeCanvas above the elements and is rebuilt or repositioned after each view update. Dragging
 * and resizing only write X, Y, Width and Height on the model, and the change events then move the
 * views; inline text editing swaps an element's content for a TextBox and writes each keystroke
 * back while _syncingInlineText suppresses the echo.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign;

public partial class LabelDesignCanvasView : UserControl
{
    /// <summary>
    /// Side of the square corner handles. It is also the inset of the drag surface and of the edge
    /// strips from each corner, so the corners stay grabbable.
    /// </summary>
    private const double HandleSize = 10;
    /// <summary>
    /// Cross-axis size of the invisible edge resize strips, which are centred on the element edge
    /// with half inside and half outside.
    /// </summary>
    private const double EdgeHandleThickness = 8d;
    /// <summary>
    /// Smallest width or height a resize can produce, and the minimum length of an edge strip.
    /// </summary>
    private const double MinElementSize = 8;
    /// <summary>
    /// Side of the delete button placed beside the selection frame.
    /// </summary>
    private const double DeleteChromeSize = 18d;
    /// <summary>
    /// Only feeds the fallback board size in PositionDeleteChrome; the placement itself uses a
    /// local gap of the same value.
    /// </summary>
    private const double DeleteChromeGap = 6d;

    /// <summary>
    /// Bound document; it is null until BindDocument receives one, and every handler that touches
    /// the model checks it.
    /// </summary>
    private LabelDesignDocument? _document;
    /// <summary>
    /// Currently selected element. Views and chrome are rebuilt and looked up by Id, so most
    /// comparisons against it use the Id.
    /// </summary>
    private LabelDesignElement? _selected;
    /// <summary>
    /// Pointer position in DesignCanvas coordinates at mouse-down. Each move computes its delta
    /// from this point and applies it to the _origin snapshot, so every move is absolute rather
    /// than accumulated and small moves never drift.
    /// </summary>
    private Point _dragStart;
    /// <summary>
    /// _originX through _originH hold the element's geometry when the drag or resize began; width
    /// and height are only captured for resizes.
    /// </summary>
    private double _originX;
    private double _originY;
    private double _originW;
    private double _originH;
    /// <summary>
    /// Only the mouse-down handlers set _dragging and _resizing, one on and the other off, and each
    /// move handler ignores input unless its own flag is on.
    /// </summary>
    private bool _dragging;
    private bool _resizing;
    /// <summary>
    /// Which handle started the current resize; it is None outside a resize.
    /// </summary>
    private ResizeAnchor _resizeAnchor = ResizeAnchor.None;
    /// <summary>
    /// Passed to LabelDesignBindingResolver when text elements resolve their display value;
    /// changing it rebuilds every view.
    /// </summary>
    private LabelDesignBindingContext? _bindingContext;
    /// <summary>
    /// Maps an element Id to its root view. Keys are ordinal, so Ids that differ only in case map
    /// to different views; the map is cleared and refilled together with DesignCanvas.Children.
    /// </summary>
    private readonly Dictionary<string, Border> _views = new(StringComparer.Ordinal);
    /// <summary>
    /// Chrome parts on ChromeCanvas. All three are null after ClearChrome, and _dragSurface also
    /// stays null while the selected element is being edited inline.
    /// </summary>
    private Border? _selectionFrame;
    private Border? _dragSurface;
    private Border? _deleteChrome;

    /// <summary>Bileşen tür rozetlerini her zaman gösterir.</summary>
    private bool _showTypeBadgesAlways;
    /// <summary>
    /// Setting a new value immediately re-runs the badge visibility pass over all views; setting
    /// the same value does nothing.
    /// </summary>
    public bool ShowTypeBadgesAlways
    {
        get => _showTypeBadgesAlways;
        set
        {
            if (_showTypeBadgesAlways == value)
                return;
            _showTypeBadgesAlways = value;
            SyncOverlayVisibility();
        }
    }

    /// <summary>
    /// Raised with the new selection or with null. Select raises it on every call, even when the
    /// same element is selected again.
    /// </summary>
    public event EventHandler<LabelDesignElement?>? SelectionChanged;
    /// <summary>
    /// Carries the palette item string and its drop point in DesignCanvas coordinates; this control
    /// never creates the element itself.
    /// </summary>
    public event EventHandler<(string ItemType, Point DropPoint)>? PaletteItemDropped;

    /// <summary>Satır içi metin düzenleme (yazıhane tasarım modalı).</summary>
    public event EventHandler<LabelDesignElement>? ElementTextEdited;

    public LabelDesignElement? SelectedElement => _selected;

    /// <summary>Canvas üzerinde metin düzenleyici açık mı (klavye kısayolları için).</summary>
    public bool IsInlineTextEditing => _inlineEditElement != null;

    /// <summary>
    /// Focusable is required so that PreviewKeyDown receives Delete, Backspace, Enter and F2 once a
    /// click has focused the control.
    /// </summary>
    public LabelDesignCanvasView()
    {
        InitializeComponent();
        Focusable = true;
        PreviewKeyDown += CanvasView_PreviewKeyDown;
    }

    /// <summary>Laboratuvar / önizleme gibi salt gösterim kartlarında fare ve sürükleme kapalı.</summary>
    public void ConfigureAsCardDisplay()
    {
        // Turning hit testing off on the control itself stops every mouse handler below, so no
        // selection, drag, resize or drop can start. The remaining settings strip the board frame
        // and hide the chrome.
        Background = Brushes.Transparent;
        IsHitTestVisible = false;
        Focusable = false;

        if (Content is ScrollViewer scrollViewer)
        {
            scrollViewer.Padding = new Thickness(0);
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
            scrollViewer.IsHitTestVisible = false;
        }

        BoardBorder.Padding = new Thickness(0);
        BoardBorder.BorderThickness = new Thickness(0);
        BoardBorder.Effect = null;
        BoardBorder.Background = Brushes.Transparent;
        ChromeCanvas.Visibility = Visibility.Collapsed;
        ChromeCanvas.IsHitTestVisible = false;
        DesignCanvas.AllowDrop = false;
        DesignCanvas.IsHitTestVisible = false;
    }

    private bool _allowInlineTextEdit;
    private TextBox? _inlineEditor;
    private LabelDesignElement? _inlineEditElement;
    private bool _syncingInlineText;

    /// <summary>Yazıhane modalı — tahta aşağı itilmez; metin çift tık / F2 ile düzenlenir.</summary>
    public void ConfigureAsInlineEditor()
    {
        Background = Brushes.Transparent;
        IsHitTestVisible = true;
        Focusable = true;
        // This is the only place that enables inline editing; every inline-edit entry point
        // returns early without it.
        _allowInlineTextEdit = true;

        if (Content is ScrollViewer scrollViewer)
        {
            scrollViewer.Padding = new Thickness(0);
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
            scrollViewer.IsHitTestVisible = true;
        }

        BoardBorder.Padding = new Thickness(0);
        BoardBorder.BorderThickness = new Thickness(0);
        BoardBorder.Effect = null;
        BoardBorder.Background = Brushes.Transparent;
        ChromeCanvas.Visibility = Visibility.Visible;
        ChromeCanvas.IsHitTestVisible = true;
        // Palette drops are refused in this mode, while clicks, chrome and handles stay active.
        DesignCanvas.AllowDrop = false;
        DesignCanvas.IsHitTestVisible = true;
    }

    /// <summary>
    /// Seçili (veya verilen) metin öğesini doğrudan kanvas üzerinde düzenlemeye alır.
    /// </summary>
    public bool BeginInlineTextEdit(LabelDesignElement? element = null)
    {
        // Returns false when inline editing is off, when there is nothing to edit or when the
        // element is not text-editable. Otherwise it selects the element first, which commits any
        // edit on a different element, and then opens the editor.
        if (!_allowInlineTextEdit)
            return false;

        var el = element ?? _selected;
        if (el == null || !FreeLabelStandaloneCardHelper.IsTextEditable(el))
            return false;

        if (!ReferenceEquals(_selected, el))
            Select(el);

        StartInlineEdit(el);
        return true;
    }

    public void EndInlineTextEdit(bool commit = true)
    {
        // Nothing happens when no editor is open. Passing commit false still leaves the text typed
        // so far, because each keystroke was already written to the element.
        if (_inlineEditElement == null)
            return;
        FinishInlineEdit(commit);
    }

    public bool RequestDeleteSelected()
    {
        if (_selected == null || _document == null)
            return false;

        // The confirmation uses the same type label shown in the badge. Declining returns false,
        // which lets the key handler leave Delete or Backspace unhandled.
        var label = GetElementTypeLabel(_selected);
        if (!BrivetixAppConfirm.Delete(this, "Bileşen sil", $"\"{label}\" bileşenini silmek istiyor musunuz?", "Sil", "Vazgeç"))
            return false;

        return DeleteSelected();
    }

    public bool DeleteSelected()
    {
        if (_selected == null || _document == null)
            return false;

        var target = _selected;
        // The removal reaches OnElementsChanged through the CollectionChanged subscription, which
        // unhooks the element, drops its view and rebuilds. Select(null) then clears the chrome
        // and notifies listeners.
        _document.Elements.Remove(target);
        Select(null);
        return true;
    }

    public void SetBindingContext(LabelDesignBindingContext? context)
    {
        _bindingContext = context;
        // Bound text depends on the context, so all views are rebuilt; before a document is bound,
        // only the context is stored.
        if (_document != null)
            RebuildAll();
    }

    public void BindDocument(LabelDesignDocument? document)
    {
        // Commits the open edit while the old element is still subscribed and its view still
        // exists.
        if (_inlineEditElement != null)
            FinishInlineEdit(commit: true);

        if (_document != null)
        {
            // Unhooks the old document completely so its later changes no longer redraw this view.
            _document.Elements.CollectionChanged -= OnElementsChanged;
            _document.Canvas.PropertyChanged -= OnCanvasChanged;
            foreach (var el in _document.Elements)
                el.PropertyChanged -= OnElementChanged;
        }

        _document = document;
        _views.Clear();
        DesignCanvas.Children.Clear();
        ClearChrome();
        // Selection is reset directly here; SelectionChanged with null is raised at the end of
        // both the null branch and the non-null branch.
        _selected = null;

        if (_document == null)
        {
            SelectionChanged?.Invoke(this, null);
            return;
        }

        _document.Elements.CollectionChanged += OnElementsChanged;
        _document.Canvas.PropertyChanged += OnCanvasChanged;
        // Existing elements need their own subscriptions; elements added later are hooked in
        // OnElementsChanged.
        foreach (var el in _document.Elements)
            el.PropertyChanged += OnElementChanged;

        // Canvas size is applied before the rebuild so that views and chrome are laid out against
        // the new board size.
        ApplyCanvasSize();
        RebuildAll();
        SelectionChanged?.Invoke(this, null);
    }

    public void Select(LabelDesignElement? element)
    {
        // An open editor survives only when the same element, compared by Id, is selected again.
        // Any other selection, including null, commits the typed text first.
        if (_inlineEditElement != null &&
            (element == null || !string.Equals(_inlineEditElement.Id, element.Id, StringComparison.Ordinal)))
        {
            FinishInlineEdit(commit: true);
        }

        _selected = element;
        RefreshSelectionChrome();
        SyncOverlayVisibility();
        // Focus is taken only when no editor is open and focus is not already inside the control,
        // so a TextBox inside it keeps the caret.
        if (_inlineEditor == null && !IsKeyboardFocusWithin)
            Focus();
        SelectionChanged?.Invoke(this, _selected);
    }

    /// <summary>
    /// Any canvas property change re-applies all sizes and the background, whichever property
    /// changed.
    /// </summary>
    private void OnCanvasChanged(object? sender, PropertyChangedEventArgs e) => ApplyCanvasSize();

    private void ApplyCanvasSize()
    {
        if (_document == null)
            return;

        DesignCanvas.Width = _document.Canvas.Width;
        DesignCanvas.Height = _document.Canvas.Height;
        // White is passed as the fallback brush for the board background.
        DesignCanvas.Background = LabelDesignBrushHelper.Parse(_document.Canvas.Background, Brushes.White);

        ChromeCanvas.Width = _document.Canvas.Width;
        ChromeCanvas.Height = _document.Canvas.Height;
        // DesignCanvas, ChromeCanvas and BoardHost get the same size, so chrome coordinates line
        // up one-to-one with element coordinates.
        BoardHost.Width = _document.Canvas.Width;
        BoardHost.Height = _document.Canvas.Height;
        UpdateOrRefreshSelectionChrome();
    }

    private void OnElementsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // NewItems and OldItems can both be filled, for example on a Replace, so both are handled
        // before the single rebuild.
        if (e.NewItems != null)
        {
            foreach (LabelDesignElement el in e.NewItems)
                el.PropertyChanged += OnElementChanged;
        }

        // A Reset carries no OldItems, so the current contents are resubscribed once each and a
        // selection no longer in the document is dropped. Other removed elements unhook on their
        // next change in OnElementChanged.
        if (e.Action == NotifyCollectionChangedAction.Reset && _document != null)
        {
            foreach (var el in _document.Elements)
            {
                el.PropertyChanged -= OnElementChanged;
                el.PropertyChanged += OnElementChanged;
            }

            if (_selected != null && !_document.Elements.Any(x => ReferenceEquals(x, _selected)))
            {
                _selected.PropertyChanged -= OnElementChanged;
                _selected = null;
            }
        }

        if (e.OldItems != null)
        {
            foreach (LabelDesignElement el in e.OldItems)
            {
                el.PropertyChanged -= OnElementChanged;
                _views.Remove(el.Id);
                // The selection is cleared without raising SelectionChanged. The RebuildAll below
                // then finds no selection and removes the chrome.
                if (_selected?.Id == el.Id)
                    _selected = null;
            }
        }

        RebuildAll();
    }

    private void OnElementChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not LabelDesignElement element)
            return;

        // True only while WriteInlineTextToElement is writing to the element that owns the open
        // editor.
        var inlineActive = _syncingInlineText
            && _inlineEditElement != null
            && string.Equals(_inlineEditElement.Id, element.Id, StringComparison.Ordinal);
        // Skipping these changes avoids redrawing the view and chrome for text the open TextBox
        // already shows.
        if (inlineActive && e.PropertyName is nameof(LabelDesignElement.Text) or nameof(LabelDesignElement.TextSecondary))
            return;

        if (_views.TryGetValue(element.Id, out var border))
        {
            // These properties decide which content tree the view needs (image grid, line fill or
            // text), so the views are rebuilt rather than updated.
            if (e.PropertyName is nameof(LabelDesignElement.Type) or nameof(LabelDesignElement.ImageSource) or nameof(LabelDesignElement.BindingKey))
            {
                // RebuildAll commits and closes the editor, so its element Id is remembered.
                // Editing restarts afterwards if that element is still text-editable.
                var keepEditId = _inlineEditElement?.Id;
                RebuildAll();
                if (keepEditId != null)
                {
                    var keep = _document?.Elements.FirstOrDefault(x => x.Id == keepEditId);
                    if (keep != null && FreeLabelStandaloneCardHelper.IsTextEditable(keep))
                        StartInlineEdit(keep);
                }
                return;
            }

            ApplyElementToView(element, border);
            return;
        }

        // An element that is no longer in the document is unhooked; any other element that has no
        // view yet triggers a full rebuild.
        if (_document == null || !_document.Elements.Any(x => ReferenceEquals(x, element)))
        {
            element.PropertyChanged -= OnElementChanged;
            return;
        }

        RebuildAll();
    }

    private void RebuildAll()
    {
        // The editor TextBox is discarded along with its view, so its text is written back first.
        if (_inlineEditElement != null)
            FinishInlineEdit(commit: true);

        DesignCanvas.Children.Clear();
        _views.Clear();
        if (_document == null)
        {
            ClearChrome();
            return;
        }

        // Views are added in ZIndex order, and ApplyElementToView also sets Panel.ZIndex. OrderBy
        // is stable, so elements with equal ZIndex keep their collection order.
        foreach (var element in _document.Elements.OrderBy(x => x.ZIndex))
        {
            var view = CreateElementView(element);
            _views[element.Id] = view;
            DesignCanvas.Children.Add(view);
            ApplyElementToView(element, view);
        }

        // Chrome is rebuilt last because the old chrome still refers to bounds from before the
        // rebuild.
        RefreshSelectionChrome();
    }

    private Border CreateElementView(LabelDesignElement element)
    {
        // contentHost clips the element's content to its size. The outer Grid does not clip, so
        // the hover delete button's negative margin can overhang the corner.
        var contentHost = new Border
        {
            Child = CreateContent(element),
            SnapsToDevicePixels = true,
            ClipToBounds = true
        };

        var typeBadgeText = new TextBlock
        {
            FontFamily = new FontFamily("Inter"),
            FontSize = 9,
            FontWeight = FontWeights.SemiBold,
            Foreground = Brushes.White,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            MaxWidth = 72
        };
        var typeBadge = new Border
        {
            Background = new SolidColorBrush(Color.FromRgb(71, 85, 105)),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(5, 2, 5, 2),
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(2, 0, 0, 0),
            IsHitTestVisible = false,
            Child = typeBadgeText,
            Opacity = 0.92,
            Visibility = Visibility.Collapsed
        };

        // Hover delete button. It is shown only on hovered, unselected elements (see
        // SyncOverlayVisibility); the selected element uses the chrome delete button instead.
        Border? deleteBtn = null;
        deleteBtn = new Border
        {
            Width = 14,
            Height = 14,
            CornerRadius = new CornerRadius(2),
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0, -4, -4, 0),
            Cursor = Cursors.Hand,
            Child = new TextBlock
            {
                Text = "×",
                FontFamily = new FontFamily("Inter"),
                FontSize = 12,
                FontWeight = FontWeights.SemiBold,
                Foreground = new SolidColorBrush(Color.FromRgb(239, 68, 68)),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, -1, 0, 0)
            },
            Visibility = Visibility.Collapsed
        };
        BrivetixAdvancedToolTip.Attach(
            deleteBtn,
            "Bileşeni sil",
            "Seçili bileşeni etiket tasarımından kaldırır. Bu işlem onay ister.",
            tehlike: "Tehlikeli işlem",
            kisayol: "Del veya Backspace ile de silebilirsiniz");
        deleteBtn.MouseEnter += (_, _) => deleteBtn.Background = new SolidColorBrush(Color.FromRgb(254, 242, 242));
        deleteBtn.MouseLeave += (_, _) => deleteBtn.Background = Brushes.Transparent;

        var container = new Grid
        {
            ClipToBounds = false
        };
        container.Children.Add(contentHost);
        container.Children.Add(typeBadge);
        container.Children.Add(deleteBtn);

        // Stored in the root Border's Tag. It lets updates reach the content host, badge and
        // delete button without walking the visual tree, and links the view back to the model by
        // Id.
        var state = new ElementViewState
        {
            ElementId = element.Id,
            ContentHost = contentHost,
            TypeBadge = typeBadge,
            TypeBadgeText = typeBadgeText,
            DeleteButton = deleteBtn
        };

        // A Transparent background, rather than none, keeps the whole rectangle hit-testable, so
        // clicks on empty parts of an element still select and drag it.
        var border = new Border
        {
            Child = container,
            Cursor = System.Windows.Input.Cursors.SizeAll,
            Tag = state,
            Background = Brushes.Transparent,
            SnapsToDevicePixels = true,
            ClipToBounds = false
        };

        // Handled stops the click from bubbling to the root Border's handler, which would
        // otherwise start a drag or an inline edit. The element is looked up by Id at click time
        // rather than captured, so it is the document's current instance.
        deleteBtn.MouseLeftButtonDown += (_, e) =>
        {
            e.Handled = true;
            var el = _document?.Elements.FirstOrDefault(x => string.Equals(x.Id, state.ElementId, StringComparison.Ordinal));
            if (el == null)
                return;
            Select(el);
            RequestDeleteSelected();
        };

        // Badge and hover delete visibility depend on IsMouseOver, so every enter and leave
        // re-runs the pass over all views.
        border.MouseEnter += (_, _) => SyncOverlayVisibility();
        border.MouseLeave += (_, _) => SyncOverlayVisibility();
        border.MouseLeftButtonDown += Element_MouseLeftButtonDown;
        border.MouseMove += Element_MouseMove;
        border.MouseLeftButtonUp += Element_MouseLeftButtonUp;
        border.MouseRightButtonUp += Element_MouseRightButtonUp;
        return border;
    }

    private sealed class ElementViewState
    {
        public required string ElementId { get; init; }
        public required Border ContentHost { get; init; }
        public required Border TypeBadge { get; init; }
        public required TextBlock TypeBadgeText { get; init; }
        public required Border DeleteButton { get; init; }
    }

    private void SyncOverlayVisibility()
    {
        foreach (var kv in _views)
        {
            if (kv.Value.Tag is not ElementViewState state)
                continue;

            // Selected and hovered are exclusive for the hover delete button. For example, a
            // hovered selected element shows its badge but not this button.
            var isSelected = string.Equals(state.ElementId, _selected?.Id, StringComparison.Ordinal);
            var isHover = !isSelected && kv.Value.IsMouseOver;

            state.DeleteButton.Visibility = isHover ? Visibility.Visible : Visibility.Collapsed;
            var showBadge = _showTypeBadgesAlways || isSelected || kv.Value.IsMouseOver;
            state.TypeBadge.Visibility = showBadge ? Visibility.Visible : Visibility.Collapsed;
            // Keeps the delete button above the badge, and both above the content, inside the
            // element's Grid.
            Panel.SetZIndex(state.DeleteButton, 20);
            Panel.SetZIndex(state.TypeBadge, 15);
        }
    }

    private static string GetElementTypeLabel(LabelDesignElement el)
    {
        // For header and FirmaBilgi elements, the binding field's label wins when
        // LabelDesignBindingAlanlari.Find returns one with non-blank text. A FirmaBilgi element
        // without such a label falls through to the generic switch label.
        if (el.Type is LabelDesignElementType.PharmacyHeader or LabelDesignElementType.FirmaBilgi)
        {
            var field = LabelDesignBindingAlanlari.Find(el.BindingKey);
            if (field.HasValue && !string.IsNullOrWhiteSpace(field.Value.Label))
                return field.Value.Label;
            if (el.Type == LabelDesignElementType.PharmacyHeader)
                return "Eczane başlığı";
        }

        return el.Type switch
        {
            LabelDesignElementType.Text => "Metin",
            LabelDesignElementType.Rectangle => "Kutu",
            LabelDesignElementType.Line => "Çizgi",
            LabelDesignElementType.Image => "Resim",
            LabelDesignElementType.PharmacyHeader => "Eczane başlığı",
            LabelDesignElementType.FirmaBilgi => "Alan",
            LabelDesignElementType.GondericiAlici => "Gönderici / Alıcı",
            _ => "Bileşen"
        };
    }

    /// <summary>
    /// Sets the initial content only. Lines lose this child in ApplyLine, and text-like elements
    /// get a fresh TextBlock from ApplyTextLike on each update.
    /// </summary>
    private static FrameworkElement CreateContent(LabelDesignElement element) => element.Type switch
    {
        LabelDesignElementType.Image => CreateImageContent(),
        LabelDesignElementType.Line => new Border
        {
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch
        },
        _ => new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            TextTrimming = TextTrimming.CharacterEllipsis
        }
    };

    /// <summary>
    /// Stacks an Image and a fallback TextBlock in one cell; ApplyImage finds them by type and
    /// shows exactly one of them.
    /// </summary>
    private static Grid CreateImageContent()
    {
        var image = new System.Windows.Controls.Image
        {
            Stretch = Stretch.Uniform,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };
        var placeholder = new TextBlock
        {
            Text = "Resim",
            FontFamily = new FontFamily("Inter"),
            FontSize = 11,
            Foreground = new SolidColorBrush(Color.FromRgb(100, 116, 139)),
            HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };
        var grid = new Grid();
        grid.Children.Add(image);
        grid.Children.Add(placeholder);
        return grid;
    }

    private void ApplyElementToView(LabelDesignElement el, Border root)
    {
        if (root.Tag is not ElementViewState state)
            return;

        // Every update re-positions and re-layers the view from the model, so views hold no
        // geometry of their own.
        Canvas.SetLeft(root, el.X);
        Canvas.SetTop(root, el.Y);
        Panel.SetZIndex(root, el.ZIndex);
        root.RenderTransform = null;

        state.TypeBadgeText.Text = GetElementTypeLabel(el);

        var border = state.ContentHost;

        // A line's size comes from its orientation and thickness rather than from Width and Height
        // directly, so the root takes the size that ApplyLine gave the host.
        if (el.Type == LabelDesignElementType.Line)
        {
            ApplyLine(el, border);
            root.Width = border.Width;
            root.Height = border.Height;
            UpdateOrRefreshSelectionChrome();
            SyncOverlayVisibility();
            return;
        }

        // Other elements use the model size as it is. The selection chrome still enforces 8 by 8
        // through GetElementBounds, so an element 5 wide gets a frame 8 wide.
        root.Width = el.Width;
        root.Height = el.Height;
        border.Width = el.Width;
        border.Height = el.Height;
        border.CornerRadius = new CornerRadius(el.CornerRadius);
        border.Background = LabelDesignBrushHelper.Parse(el.Background, Brushes.Transparent);
        border.BorderBrush = LabelDesignBrushHelper.Parse(el.BorderBrush, Brushes.Transparent);
        border.BorderThickness = new Thickness(el.BorderThickness);
        border.Effect = null;
        border.Opacity = 1;

        switch (el.Type)
        {
            case LabelDesignElementType.Image:
                ApplyImage(el, border);
                break;
            default:
                ApplyTextLike(el, border);
                break;
        }

        // Chrome follows every view update, which is what moves the selection frame during a drag
        // or resize.
        UpdateOrRefreshSelectionChrome();
        SyncOverlayVisibility();
    }

    private static void ApplyLine(LabelDesignElement el, Border border)
    {
        // Any orientation other than "Vertical" (case-insensitive) draws horizontally. Thickness
        // is BorderThickness when positive, otherwise Height, and at least 1. Example: horizontal
        // with BorderThickness 0, Height 2 and Width 100 gives a 100 by 2 bar; vertical with
        // BorderThickness 3 and Height 1 gives 3 by 3. GetElementBounds repeats this formula, so
        // the two must stay in step.
        var isVertical = string.Equals(el.LineOrientation, "Vertical", StringComparison.OrdinalIgnoreCase);
        var thickness = Math.Max(1, el.BorderThickness > 0 ? el.BorderThickness : el.Height);
        if (isVertical)
        {
            border.Width = thickness;
            border.Height = Math.Max(thickness, el.Height);
        }
        else
        {
            border.Width = Math.Max(thickness, el.Width);
            border.Height = thickness;
        }

        border.CornerRadius = new CornerRadius(0);
        // The line is drawn as the host's own fill. It uses Background unless that is blank or
        // "Transparent", in which case it uses Foreground, with black as the fallback brush.
        border.Background = LabelDesignBrushHelper.Parse(string.IsNullOrWhiteSpace(el.Background) || el.Background == "Transparent" ? el.Foreground : el.Background, Brushes.Black);
        border.BorderThickness = new Thickness(0);
        // Removing the child leaves only the fill, so no text is drawn on a line.
        border.Child = null;
        border.Effect = null;
        border.Opacity = 1;
    }

    private static void ApplyImage(LabelDesignElement el, Border border)
    {
        // Rebuilds the image grid when the host holds something else.
        if (border.Child is not Grid grid)
        {
            border.Child = CreateImageContent();
            grid = (Grid)border.Child;
        }

        var image = grid.Children.OfType<System.Windows.Controls.Image>().FirstOrDefault();
        var placeholder = grid.Children.OfType<TextBlock>().FirstOrDefault();
        // When loading yields no image, the Image is collapsed and the placeholder shows the
        // element's Text, or "Resim seçin" when that text is blank.
        var source = LabelDesignImageLoader.TryLoad(el.ImageSource);
        if (image != null)
        {
            image.Source = source;
            image.Visibility = source == null ? Visibility.Collapsed : Visibility.Visible;
        }

        if (placeholder != null)
        {
            placeholder.Text = string.IsNullOrWhiteSpace(el.Text) ? "Resim seçin" : el.Text;
            placeholder.Visibility = source == null ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    private static System.Windows.Media.Imaging.BitmapImage? TryLoadImage(string path)
        => LabelDesignImageLoader.TryLoad(path);

    private void ApplyTextLike(LabelDesignElement el, Border border)
    {
        // While this element is being edited, only the editor's font and colour are refreshed;
        // replacing the TextBox would end the typing.
        if (_inlineEditElement != null &&
            string.Equals(_inlineEditElement.Id, el.Id, StringComparison.Ordinal) &&
            border.Child is TextBox inlineEditor)
        {
            ApplyInlineEditorChrome(inlineEditor, el);
            return;
        }

        var display = new TextBlock();
        // Rectangles show their raw Text. Every other text-like type resolves its display through
        // the binding context, so bound fields show context values.
        display.Text = el.Type switch
        {
            LabelDesignElementType.Rectangle => el.Text,
            LabelDesignElementType.Line => el.Text,
            LabelDesignElementType.Image => el.Text,
            _ => LabelDesignBindingResolver.ResolveDisplay(el, _bindingContext)
        };
        LabelDesignElementTextLayout.ConfigureTextBlock(display, el, 1);
        // An empty rectangle hides its text block, so only the box is visible.
        display.Visibility = el.Type == LabelDesignElementType.Rectangle && string.IsNullOrWhiteSpace(el.Text)
            ? Visibility.Collapsed
            : Visibility.Visible;

        LabelDesignElementTextLayout.AttachTextContent(border, display, el, 1, 1);
    }

    private void StartInlineEdit(LabelDesignElement el)
    {
        // If this element's editor is already open, it is just refocused. If another element is
        // being edited, that edit is committed first, so only one editor exists at a time.
        if (!_allowInlineTextEdit || !FreeLabelStandaloneCardHelper.IsTextEditable(el))
            return;

        if (_inlineEditElement != null &&
            string.Equals(_inlineEditElement.Id, el.Id, StringComparison.Ordinal) &&
            _inlineEditor != null)
        {
            _inlineEditor.Focus();
            return;
        }

        if (_inlineEditElement != null)
            FinishInlineEdit(commit: true);

        // Editing needs the element's rendered view; without one, nothing happens.
        if (!_views.TryGetValue(el.Id, out var root) || root.Tag is not ElementViewState state)
            return;

        var editor = new TextBox
        {
            AcceptsReturn = true,
            AcceptsTab = true,
            TextWrapping = TextWrapping.Wrap,
            BorderThickness = new Thickness(0),
            Background = Brushes.Transparent,
            CaretBrush = Brushes.Black,
            Padding = new Thickness(0),
            Margin = new Thickness(0),
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            VerticalContentAlignment = VerticalAlignment.Top,
        };
        ApplyInlineEditorChrome(editor, el);
        // The second argument is true except for elements whose BindingKey has the Alici role.
        // WriteInlineTextToElement uses a matching role test to choose TextSecondary, so the
        // editor shows the same field it writes back to.
        editor.Text = NormalizeEditableDisplay(FreeLabelStandaloneCardHelper.ResolveEditableText(el, !LabelDesignGondericiAliciRoles.IsAlici(el.BindingKey)));

        editor.TextChanged += InlineEditor_TextChanged;
        editor.PreviewKeyDown += InlineEditor_PreviewKeyDown;
        editor.LostKeyboardFocus += InlineEditor_LostKeyboardFocus;

        // The editor takes the content host's place. FinishInlineEdit later restores the normal
        // content by re-applying the view.
        state.ContentHost.Child = editor;
        state.ContentHost.ClipToBounds = true;
        _inlineEditor = editor;
        _inlineEditElement = el;
        // The rebuilt chrome omits the drag surface, so clicks inside the element reach the
        // TextBox instead of starting a drag.
        RefreshSelectionChrome();

        // Focus is deferred until the TextBox is in the visual tree. If another editor has
        // replaced this one in the meantime, the callback does nothing; otherwise the caret goes
        // to the end of the text.
        Dispatcher.BeginInvoke(new Action(() =>
        {
            if (!ReferenceEquals(_inlineEditor, editor))
                return;
            editor.Focus();
            editor.CaretIndex = editor.Text?.Length ?? 0;
        }), DispatcherPriority.Input);
    }

    private void FinishInlineEdit(bool commit)
    {
        var el = _inlineEditElement;
        var editor = _inlineEditor;
        // Resets both fields even when only one of them was set.
        if (el == null || editor == null)
        {
            _inlineEditElement = null;
            _inlineEditor = null;
            return;
        }

        // Handlers are removed first, so the deferred lost-focus callback and any further
        // keystrokes cannot finish or write this edit a second time.
        editor.TextChanged -= InlineEditor_TextChanged;
        editor.PreviewKeyDown -= InlineEditor_PreviewKeyDown;
        editor.LostKeyboardFocus -= InlineEditor_LostKeyboardFocus;

        if (commit)
            WriteInlineTextToElement(el, editor.Text);

        // The fields are cleared before ApplyElementToView so that ApplyTextLike builds the
        // display TextBlock instead of restyling the editor.
        _inlineEditElement = null;
        _inlineEditor = null;

        if (_views.TryGetValue(el.Id, out var root))
            ApplyElementToView(el, root);

        RefreshSelectionChrome();
        // Raised whether or not the text was committed.
        ElementTextEdited?.Invoke(this, el);
    }

    private void InlineEditor_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Writes each keystroke straight to the model, so the element is always current; the write
        // is skipped while another write is already under way.
        if (_inlineEditElement == null || sender is not TextBox tb || _syncingInlineText)
            return;

        WriteInlineTextToElement(_inlineEditElement, tb.Text);
        ElementTextEdited?.Invoke(this, _inlineEditElement);
    }

    private void InlineEditor_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Escape ends editing and keeps the text. Focus returns to the control, so Delete, Enter
        // and F2 act on the element again.
        if (e.Key == Key.Escape)
        {
            FinishInlineEdit(commit: true);
            Focus();
            e.Handled = true;
        }
    }

    private void InlineEditor_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        // Deferred to Background priority so that focus which moves and comes back can settle
        // first; editing ends only if focus has really left the editor.
        Dispatcher.BeginInvoke(new Action(() =>
        {
            if (_inlineEditor == null)
                return;
            if (_inlineEditor.IsKeyboardFocusWithin)
                return;
            FinishInlineEdit(commit: true);
        }), DispatcherPriority.Background);
    }

    private void WriteInlineTextToElement(LabelDesignElement el, string? text)
    {
        var normalized = NormalizeEditableDisplay(text);
        // The flag lets OnElementChanged ignore the resulting Text change while the editor is
        // open. The finally block resets it even if a setter throws.
        _syncingInlineText = true;
        try
        {
            // For a GondericiAlici element whose BindingKey has the Alici role, edits go to
            // TextSecondary; every other element stores edited text in Text.
            if (el.Type == LabelDesignElementType.GondericiAlici && LabelDesignGondericiAliciRoles.IsAlici(el.BindingKey))
                el.TextSecondary = normalized;
            else
                el.Text = normalized;
        }
        finally
        {
            _syncingInlineText = false;
        }
    }

    private static string NormalizeEditableDisplay(string? text)
    {
        // Null or empty text becomes a single space, so an element edited down to nothing still
        // holds a non-empty string. CRLF becomes LF; for example, "a\r\nb" becomes "a\nb".
        if (string.IsNullOrEmpty(text))
            return " ";
        return text.Replace("\r\n", "\n", StringComparison.Ordinal);
    }

    private static void ApplyInlineEditorChrome(TextBox editor, LabelDesignElement el)
    {
        // Mirrors the element's font so the editor looks like the rendered text. A blank family
        // falls back to Arial, and the size is at least 4.
        editor.FontFamily = new FontFamily(string.IsNullOrWhiteSpace(el.FontFamily) ? "Arial" : el.FontFamily);
        editor.FontSize = Math.Max(4, el.FontSize);
        editor.FontWeight = el.IsBold ? FontWeights.Bold : FontWeights.Normal;
        editor.FontStyle = el.IsItalic ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal;
        editor.Foreground = LabelDesignBrushHelper.Parse(el.Foreground, Brushes.Black);
        editor.TextAlignment = LabelDesignElementTextLayout.ParseAlign(el.TextAlignment);
        editor.TextWrapping = LabelDesignElementTextLayout.ShouldWrap(el)
            ? TextWrapping.Wrap
            : TextWrapping.NoWrap;
    }

    private void ClearChrome()
    {
        // Removes every chrome child, including the handles, which are not kept in fields.
        ChromeCanvas.Children.Clear();
        _selectionFrame = null;
        _dragSurface = null;
        _deleteChrome = null;
    }

    private void UpdateOrRefreshSelectionChrome()
    {
        if (_selected == null || _document == null)
        {
            ClearChrome();
            return;
        }

        // Fast path: when more than the frame and drag surface exist, so handles are present, the
        // chrome is repositioned in place. This keeps the same handle objects, so a handle that
        // captured the mouse for a resize stays in the tree. While an inline edit is open the drag
        // surface is null, so the chrome is always rebuilt.
        if (_selectionFrame != null && _dragSurface != null && ChromeCanvas.Children.Count > 2)
        {
            LayoutChrome(_selected);
            return;
        }

        RefreshSelectionChrome();
    }

    private void RefreshSelectionChrome()
    {
        ClearChrome();
        if (_selected == null || _document == null)
            return;

        // Bounds come from GetElementBounds, so lines use their drawn thickness and other elements
        // are at least 8 by 8.
        var bounds = GetElementBounds(_selected);

        _selectionFrame = new Border
        {
            Width = bounds.Width,
            Height = bounds.Height,
            BorderBrush = EtiketTasarlaModalTokens.SelectionBorderBrush,
            BorderThickness = new Thickness(1.5),
            Background = Brushes.Transparent,
            IsHitTestVisible = false,
            SnapsToDevicePixels = true
        };
        Canvas.SetLeft(_selectionFrame, bounds.X);
        Canvas.SetTop(_selectionFrame, bounds.Y);
        // Chrome z-order is frame 10000, drag surface 10001, handles 10002 and delete button
        // 10010, so the delete button wins over any handle it overlaps.
        Panel.SetZIndex(_selectionFrame, 10000);
        ChromeCanvas.Children.Add(_selectionFrame);

        var editingThis = _inlineEditElement != null &&
                          string.Equals(_inlineEditElement.Id, _selected.Id, StringComparison.Ordinal);
        if (!editingThis)
        {
            // The drag surface is inset by HandleSize on every side so the corner and edge handles
            // stay reachable. Example: bounds (20,30,100,40) give a surface 80 by 20 at (30,40);
            // an element 15 by 12 gets the 4 by 4 minimum.
            var inset = HandleSize;
            _dragSurface = new Border
            {
                Width = Math.Max(4, bounds.Width - inset * 2),
                Height = Math.Max(4, bounds.Height - inset * 2),
                Background = Brushes.Transparent,
                Cursor = System.Windows.Input.Cursors.SizeAll,
                Tag = "drag",
                SnapsToDevicePixels = true
            };
            Canvas.SetLeft(_dragSurface, bounds.X + inset);
            Canvas.SetTop(_dragSurface, bounds.Y + inset);
            Panel.SetZIndex(_dragSurface, 10001);
            _dragSurface.MouseLeftButtonDown += DragSurface_MouseLeftButtonDown;
            _dragSurface.MouseMove += DragSurface_MouseMove;
            _dragSurface.MouseLeftButtonUp += DragSurface_MouseLeftButtonUp;
            ChromeCanvas.Children.Add(_dragSurface);
        }
        else
        {
            _dragSurface = null;
        }

        AddCornerHandle(ResizeAnchor.NW, bounds, System.Windows.Input.Cursors.SizeNWSE);
        AddCornerHandle(ResizeAnchor.NE, bounds, System.Windows.Input.Cursors.SizeNESW);
        AddCornerHandle(ResizeAnchor.SE, bounds, System.Windows.Input.Cursors.SizeNWSE);
        AddCornerHandle(ResizeAnchor.SW, bounds, System.Windows.Input.Cursors.SizeNESW);

        AddEdgeHandle(ResizeAnchor.N, bounds, System.Windows.Input.Cursors.SizeNS);
        AddEdgeHandle(ResizeAnchor.E, bounds, System.Windows.Input.Cursors.SizeWE);
        AddEdgeHandle(ResizeAnchor.S, bounds, System.Windows.Input.Cursors.SizeNS);
        AddEdgeHandle(ResizeAnchor.W, bounds, System.Windows.Input.Cursors.SizeWE);

        _deleteChrome = CreateDeleteChrome();
        PositionDeleteChrome(_deleteChrome, bounds);
        ChromeCanvas.Children.Add(_deleteChrome);

        SyncOverlayVisibility();
    }

    private void LayoutChrome(LabelDesignElement el)
    {
        var bounds = GetElementBounds(el);

        if (_selectionFrame != null)
        {
            _selectionFrame.Width = bounds.Width;
            _selectionFrame.Height = bounds.Height;
            Canvas.SetLeft(_selectionFrame, bounds.X);
            Canvas.SetTop(_selectionFrame, bounds.Y);
        }

        if (_dragSurface != null)
        {
            var inset = HandleSize;
            _dragSurface.Width = Math.Max(4, bounds.Width - inset * 2);
            _dragSurface.Height = Math.Max(4, bounds.Height - inset * 2);
            Canvas.SetLeft(_dragSurface, bounds.X + inset);
            Canvas.SetTop(_dragSurface, bounds.Y + inset);
        }

        if (_deleteChrome != null)
            PositionDeleteChrome(_deleteChrome, bounds);

        // Handles are found by their ResizeAnchor Tag; the drag surface and delete button carry
        // string tags and are skipped.
        foreach (var child in ChromeCanvas.Children.OfType<Border>())
        {
            if (child.Tag is not ResizeAnchor anchor)
                continue;

            if (anchor is ResizeAnchor.N or ResizeAnchor.E or ResizeAnchor.S or ResizeAnchor.W)
                PositionEdgeHandle(child, anchor, bounds);
            else
                PositionCornerHandle(child, anchor, bounds);
        }
    }

    /// <summary>
    /// Must match ApplyLine for lines, so that the frame hugs the drawn bar.
    /// </summary>
    private static Rect GetElementBounds(LabelDesignElement el)
    {
        if (el.Type == LabelDesignElementType.Line)
        {
            var isVertical = string.Equals(el.LineOrientation, "Vertical", StringComparison.OrdinalIgnoreCase);
            var thickness = Math.Max(1, el.BorderThickness > 0 ? el.BorderThickness : el.Height);
            return isVertical
                ? new Rect(el.X, el.Y, thickness, Math.Max(thickness, el.Height))
                : new Rect(el.X, el.Y, Math.Max(thickness, el.Width), thickness);
        }

        return new Rect(el.X, el.Y, Math.Max(8, el.Width), Math.Max(8, el.Height));
    }

    private Border CreateDeleteChrome()
    {
        var btn = new Border
        {
            Width = DeleteChromeSize,
            Height = DeleteChromeSize,
            CornerRadius = new CornerRadius(4),
            Background = Brushes.White,
            BorderBrush = new SolidColorBrush(Color.FromRgb(254, 205, 211)),
            BorderThickness = new Thickness(1),
            Cursor = System.Windows.Input.Cursors.Hand,
            Tag = "delete",
            Child = new TextBlock
            {
                Text = "×",
                FontFamily = new FontFamily("Inter"),
                FontSize = 13,
                FontWeight = FontWeights.SemiBold,
                Foreground = new SolidColorBrush(Color.FromRgb(239, 68, 68)),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, -1, 0, 0)
            },
            SnapsToDevicePixels = true
        };

        Panel.SetZIndex(btn, 10010);
        BrivetixAdvancedToolTip.Attach(
            btn,
            "Bileşeni sil",
            "Seçili bileşeni etiket tasarımından kaldırır. Bu işlem onay ister.",
            tehlike: "Tehlikeli işlem",
            kisayol: "Del veya Backspace ile de silebilirsiniz");

        btn.MouseEnter += (_, _) => btn.Background = new SolidColorBrush(Color.FromRgb(254, 242, 242));
        btn.MouseLeave += (_, _) => btn.Background = Brushes.White;
        // Handled keeps the click off the element below. RequestDeleteSelected acts on whatever is
        // selected and asks for confirmation.
        btn.MouseLeftButtonDown += (_, e) =>
        {
            e.Handled = true;
            RequestDeleteSelected();
        };

        return btn;
    }

    private void PositionDeleteChrome(Border btn, Rect bounds)
    {
        // Uses the laid-out board size, otherwise the set size. When neither exists yet, it
        // assumes a board just large enough for the default placement to the right.
        var canvasW = DesignCanvas.ActualWidth > 0 ? DesignCanvas.ActualWidth : DesignCanvas.Width;
        var canvasH = DesignCanvas.ActualHeight > 0 ? DesignCanvas.ActualHeight : DesignCanvas.Height;
        if (double.IsNaN(canvasW) || canvasW <= 0)
            canvasW = bounds.Right + DeleteChromeSize + DeleteChromeGap + 8;
        if (double.IsNaN(canvasH) || canvasH <= 0)
            canvasH = bounds.Bottom + DeleteChromeSize + DeleteChromeGap + 8;

        // Placement order, where each step applies only when the previous spot overflows by more
        // than 12: right of the element at its top, then left of it, then above its right edge,
        // then below it, and finally top-aligned with left clamped to the board. Example on a
        // board 200 wide with bounds Left 10, Top 5 and Right 190: 196 + 18 > 212, so left becomes
        // -14. That is below -12, so the button moves above to (172, -19), which is also below
        // -12, so it goes below with left = min(196, 182) = 182.
        const double tolerance = 12d;
        const double gap = 6d;
        var left = bounds.Right + gap;
        var top = bounds.Top;
        if (left + DeleteChromeSize > canvasW + tolerance)
            left = bounds.Left - gap - DeleteChromeSize;
        if (left < -tolerance)
        {
            left = Math.Max(0, bounds.Right - DeleteChromeSize);
            top = bounds.Top - gap - DeleteChromeSize;
        }
        if (top < -tolerance)
        {
            top = bounds.Bottom + gap;
            left = Math.Min(Math.Max(0, bounds.Right + gap), Math.Max(0, canvasW - DeleteChromeSize));
        }
        if (top + DeleteChromeSize > canvasH + tolerance)
        {
            top = Math.Max(0, bounds.Top);
            left = Math.Min(bounds.Right + gap, Math.Max(0, canvasW - DeleteChromeSize));
        }

        Canvas.SetLeft(btn, left);
        Canvas.SetTop(btn, top);
    }

    private void AddCornerHandle(ResizeAnchor anchor, Rect bounds, System.Windows.Input.Cursor cursor)
    {
        // Visible white squares of fixed size; PositionCornerHandle centres them on the corner.
        var handle = new Border
        {
            Width = HandleSize,
            Height = HandleSize,
            Background = Brushes.White,
            BorderBrush = EtiketTasarlaModalTokens.SelectionBorderBrush,
            BorderThickness = new Thickness(1.5),
            CornerRadius = new CornerRadius(1),
            Cursor = cursor,
            Tag = anchor,
            SnapsToDevicePixels = true
        };
        PositionCornerHandle(handle, anchor, bounds);
        Panel.SetZIndex(handle, 10002);
        WireResizeHandle(handle);
        ChromeCanvas.Children.Add(handle);
    }

    private void AddEdgeHandle(ResizeAnchor anchor, Rect bounds, System.Windows.Input.Cursor cursor)
    {
        // Invisible strips. PositionEdgeHandle sets both their size and position, and the
        // Transparent background keeps them hit-testable.
        var handle = new Border
        {
            Background = Brushes.Transparent,
            BorderBrush = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            Cursor = cursor,
            Tag = anchor,
            SnapsToDevicePixels = true
        };
        PositionEdgeHandle(handle, anchor, bounds);
        Panel.SetZIndex(handle, 10002);
        WireResizeHandle(handle);
        ChromeCanvas.Children.Add(handle);
    }

    private void WireResizeHandle(Border handle)
    {
        // Corner and edge handles share the same three handlers, which read the anchor from the
        // handle's Tag.
        handle.MouseLeftButtonDown += Handle_MouseLeftButtonDown;
        handle.MouseMove += Handle_MouseMove;
        handle.MouseLeftButtonUp += Handle_MouseLeftButtonUp;
    }

    private static void PositionCornerHandle(Border handle, ResizeAnchor anchor, Rect bounds)
    {
        // Example: bounds (20,30,100,40) with NE give the corner (120,30), so the handle 10 wide
        // is placed at (115,25).
        var (x, y) = anchor switch
        {
            ResizeAnchor.NW => (bounds.X, bounds.Y),
            ResizeAnchor.NE => (bounds.X + bounds.Width, bounds.Y),
            ResizeAnchor.SE => (bounds.X + bounds.Width, bounds.Y + bounds.Height),
            ResizeAnchor.SW => (bounds.X, bounds.Y + bounds.Height),
            _ => (bounds.X, bounds.Y)
        };
        Canvas.SetLeft(handle, x - HandleSize / 2);
        Canvas.SetTop(handle, y - HandleSize / 2);
    }

    private static void PositionEdgeHandle(Border handle, ResizeAnchor anchor, Rect bounds)
    {
        switch (anchor)
        {
            case ResizeAnchor.N:
                // N and S strips span the edge minus HandleSize at each end, leaving the corners
                // to the corner handles. For example, an element 100 wide gets a strip 80 wide
                // starting 10 in; strips are never shorter than MinElementSize.
                handle.Width = Math.Max(MinElementSize, bounds.Width - HandleSize * 2);
                handle.Height = EdgeHandleThickness;
                Canvas.SetLeft(handle, bounds.X + HandleSize);
                Canvas.SetTop(handle, bounds.Y - EdgeHandleThickness / 2);
                break;
            case ResizeAnchor.S:
                handle.Width = Math.Max(MinElementSize, bounds.Width - HandleSize * 2);
                handle.Height = EdgeHandleThickness;
                Canvas.SetLeft(handle, bounds.X + HandleSize);
                Canvas.SetTop(handle, bounds.Y + bounds.Height - EdgeHandleThickness / 2);
                break;
            case ResizeAnchor.W:
                handle.Width = EdgeHandleThickness;
                handle.Height = Math.Max(MinElementSize, bounds.Height - HandleSize * 2);
                Canvas.SetLeft(handle, bounds.X - EdgeHandleThickness / 2);
                Canvas.SetTop(handle, bounds.Y + HandleSize);
                break;
            case ResizeAnchor.E:
                handle.Width = EdgeHandleThickness;
                handle.Height = Math.Max(MinElementSize, bounds.Height - HandleSize * 2);
                Canvas.SetLeft(handle, bounds.X + bounds.Width - EdgeHandleThickness / 2);
                Canvas.SetTop(handle, bounds.Y + HandleSize);
                break;
        }
    }

    private enum ResizeAnchor
    {
        /// <summary>
        /// None means no resize is in progress. The other values name the edges that move; for
        /// example, NE moves the top and right edges.
        /// </summary>
        None,
        N,
        NE,
        E,
        SE,
        S,
        SW,
        W,
        NW
    }

    private void DragSurface_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (_selected == null || sender is not Border surface)
            return;

        // A double-click on the selected element opens the QR/image editor for image elements, or
        // starts inline editing for text when that is allowed. Anything else falls through to a
        // drag.
        if (e.ClickCount >= 2)
        {
            if (LabelDesignQrResimEditor.IsImageElement(_selected))
            {
                OpenQrResimEditor(_selected);
                e.Handled = true;
                return;
            }

            if (_allowInlineTextEdit && FreeLabelStandaloneCardHelper.IsTextEditable(_selected))
            {
                StartInlineEdit(_selected);
                e.Handled = true;
                return;
            }
        }

        // Starts a move from a snapshot of the position. Capture keeps MouseMove arriving when the
        // pointer leaves the surface, and Focus lets keys act on the selection.
        _dragging = true;
        _resizing = false;
        _resizeAnchor = ResizeAnchor.None;
        _dragStart = e.GetPosition(DesignCanvas);
        _originX = _selected.X;
        _originY = _selected.Y;
        surface.CaptureMouse();
        Focus();
        e.Handled = true;
    }

    private void DragSurface_MouseMove(object sender, MouseEventArgs e)
    {
        // Requires mouse capture, so moves after the button was released elsewhere do nothing.
        if (!_dragging || _resizing || _selected == null || sender is not Border surface || !surface.IsMouseCaptured)
            return;

        MoveSelectedByDelta(e.GetPosition(DesignCanvas));
    }

    private void DragSurface_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (sender is Border surface && surface.IsMouseCaptured)
            surface.ReleaseMouseCapture();
        // Clears _dragging even without capture, so a lost capture cannot leave a drag running.
        _dragging = false;
    }

    private void MoveSelectedByDelta(Point pos)
    {
        if (_selected == null)
            return;

        // The new position is the origin plus the total pointer delta, clamped so the element
        // stays on the board. Example: on a board 300 wide with Width 80, origin X 200 and delta
        // +50 give 250, which is clamped to 220. An element wider than the board gets maxX 0 and
        // is pinned at 0; without a document the limit is double.MaxValue.
        var dx = pos.X - _dragStart.X;
        var dy = pos.Y - _dragStart.Y;
        var nx = _originX + dx;
        var ny = _originY + dy;
        var canvasW = _document?.Canvas.Width ?? double.MaxValue;
        var canvasH = _document?.Canvas.Height ?? double.MaxValue;
        var maxX = Math.Max(0, canvasW - _selected.Width);
        var maxY = Math.Max(0, canvasH - _selected.Height);
        // Setting X and Y raises the element's change events, and OnElementChanged then moves the
        // view and the chrome.
        _selected.X = Math.Clamp(nx, 0, maxX);
        _selected.Y = Math.Clamp(ny, 0, maxY);
    }

    /// <summary>Delete / Backspace seçili öğeyi siler; F2 veya Enter satır içi düzenler.</summary>
    private void CanvasView_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Any focused text box, including the inline editor, keeps its keys, so Backspace and
        // Enter type text instead of deleting or editing the element.
        if (Keyboard.FocusedElement is TextBoxBase)
            return;

        if ((e.Key == Key.Enter || e.Key == Key.F2) &&
            _allowInlineTextEdit &&
            FreeLabelStandaloneCardHelper.IsTextEditable(_selected))
        {
            StartInlineEdit(_selected!);
            e.Handled = true;
            return;
        }

        // Delete and Backspace are marked handled only when the user confirmed and the element was
        // removed.
        if ((e.Key is Key.Delete or Key.Back) && RequestDeleteSelected())
            e.Handled = true;
    }

    private void Handle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not Border handle ||
            handle.Tag is not ResizeAnchor anchor ||
            _selected == null)
        {
            return;
        }

        // Snapshots the source values; ApplyResize recomputes the new geometry from them on every
        // move.
        _resizing = true;
        _dragging = false;
        _resizeAnchor = anchor;
        _dragStart = e.GetPosition(DesignCanvas);
        _originX = _selected.X;
        _originY = _selected.Y;
        _originW = _selected.Width;
        _originH = _selected.Height;
        handle.CaptureMouse();
        Focus();
        e.Handled = true;
    }

    private void Handle_MouseMove(object sender, MouseEventArgs e)
    {
        if (!_resizing || _selected == null || sender is not Border handle || !handle.IsMouseCaptured)
            return;

        var p = e.GetPosition(DesignCanvas);
        var dx = p.X - _dragStart.X;
        var dy = p.Y - _dragStart.Y;

        // Copies of the shared fields are passed as arguments; ApplyResize works only from these
        // and the document's canvas size.
        var el = _selected;
        var ox = _originX;
        var oy = _originY;
        var ow = _originW;
        var oh = _originH;
        var anchor = _resizeAnchor;

        ApplyResize(el, anchor, ox, oy, ow, oh, dx, dy);
    }

    private void Handle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (sender is Border handle && handle.IsMouseCaptured)
            handle.ReleaseMouseCapture();
        _resizing = false;
        _resizeAnchor = ResizeAnchor.None;
    }

    private void ApplyResize(LabelDesignElement el, ResizeAnchor anchor, double ox, double oy, double ow, double oh, double dx, double dy)
    {
        // Works in edges: the anchor decides which edges follow the pointer, then the minimum size
        // and the board limits are applied, and then the model is written back.
        var canvasW = _document?.Canvas.Width ?? double.MaxValue;
        var canvasH = _document?.Canvas.Height ?? double.MaxValue;
        var left = ox;
        var top = oy;
        var right = ox + ow;
        var bottom = oy + oh;

        if (anchor is ResizeAnchor.W or ResizeAnchor.NW or ResizeAnchor.SW)
            left = ox + dx;
        if (anchor is ResizeAnchor.E or ResizeAnchor.NE or ResizeAnchor.SE)
            right = ox + ow + dx;
        if (anchor is ResizeAnchor.N or ResizeAnchor.NE or ResizeAnchor.NW)
            top = oy + dy;
        if (anchor is ResizeAnchor.S or ResizeAnchor.SE or ResizeAnchor.SW)
            bottom = oy + oh + dy;

        // When the box would become narrower than MinElementSize, the moving edge is pushed back.
        // Example: SE on (20,30,100,40) with dx -95 gives right 25 and width 5, so right becomes
        // 28 and width 8. W with dx +97 gives left 117 against right 120, so left becomes 112.
        if (right - left < MinElementSize)
        {
            if (anchor is ResizeAnchor.W or ResizeAnchor.NW or ResizeAnchor.SW)
                left = right - MinElementSize;
            else
                right = left + MinElementSize;
        }

        if (bottom - top < MinElementSize)
        {
            if (anchor is ResizeAnchor.N or ResizeAnchor.NE or ResizeAnchor.NW)
                top = bottom - MinElementSize;
            else
                bottom = top + MinElementSize;
        }

        // Keeps the box on the board. Left and top stay within 0 and the board size minus 8, while
        // right and bottom stay at least 8 past them and at most at the board edge. Example: on a
        // board 200 wide, an E drag to right 250 ends at right 200.
        left = Math.Clamp(left, 0, canvasW - MinElementSize);
        top = Math.Clamp(top, 0, canvasH - MinElementSize);
        right = Math.Clamp(right, left + MinElementSize, canvasW);
        bottom = Math.Clamp(bottom, top + MinElementSize, canvasH);

        // Each assignment raises a change event, so the view and chrome update up to four times
        // per mouse move.
        el.X = left;
        el.Y = top;
        el.Width = right - left;
        el.Height = bottom - top;
        // For a line, thickness follows the cross-axis size, so dragging a horizontal line's N or
        // S handle changes its stroke width. ApplyLine and GetElementBounds then read
        // BorderThickness.
        if (el.Type == LabelDesignElementType.Line)
        {
            if (string.Equals(el.LineOrientation, "Vertical", StringComparison.OrdinalIgnoreCase))
                el.BorderThickness = el.Width;
            else
                el.BorderThickness = el.Height;
        }
    }

    private void DesignCanvas_DragOver(object sender, DragEventArgs e)
    {
        // Only data carrying the palette format is accepted, and it is shown as a copy.
        e.Effects = e.Data.GetDataPresent("BRIVETIX.LabelDesign.PaletteItem")
            ? DragDropEffects.Copy
            : DragDropEffects.None;
        e.Handled = true;
    }

    private void DesignCanvas_Drop(object sender, DragEventArgs e)
    {
        if (!e.Data.GetDataPresent("BRIVETIX.LabelDesign.PaletteItem"))
            return;

        // The payload must be a string item type; other payloads are ignored.
        var item = e.Data.GetData("BRIVETIX.LabelDesign.PaletteItem") as string;
        if (item == null)
            return;

        var pos = e.GetPosition(DesignCanvas);
        PaletteItemDropped?.Invoke(this, (item, pos));
        e.Handled = true;
    }

    private void DesignCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Only clicks on the empty board clear the selection. Clicks that start inside an element
        // view have one of its descendants as OriginalSource.
        if (ReferenceEquals(e.OriginalSource, DesignCanvas))
            Select(null);
    }

    /// <summary>
    /// ChromeCanvas sits above DesignCanvas in the same Grid, so clicks inside a selected element
    /// mostly reach the drag surface. This handler mainly sees unselected elements and the selected
    /// element's uncovered border ring.
    /// </summary>
    private void Element_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not Border border ||
            border.Tag is not ElementViewState state ||
            _document == null)
        {
            return;
        }

        var element = _document.Elements.FirstOrDefault(x => string.Equals(x.Id, state.ElementId, StringComparison.Ordinal));
        if (element == null)
            return;

        // Selects first so the chrome and listeners reflect the element even when editing or a
        // drag follows.
        Select(element);

        if (e.ClickCount >= 2 && LabelDesignQrResimEditor.IsImageElement(element))
        {
            OpenQrResimEditor(element);
            e.Handled = true;
            return;
        }

        // In inline-editor mode, a single click on a text-editable element opens the editor
        // instead of starting a drag.
        if (_allowInlineTextEdit && FreeLabelStandaloneCardHelper.IsTextEditable(element))
        {
            StartInlineEdit(element);
            e.Handled = true;
            return;
        }

        // Same drag start as on the drag surface, but with capture on the element view;
        // Element_MouseMove continues the drag.
        _dragging = true;
        _resizing = false;
        _resizeAnchor = ResizeAnchor.None;
        _dragStart = e.GetPosition(DesignCanvas);
        _originX = element.X;
        _originY = element.Y;
        border.CaptureMouse();
        Focus();
        e.Handled = true;
    }

    private void Element_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (sender is not Border border ||
            border.Tag is not ElementViewState state ||
            _document == null)
        {
            return;
        }

        var element = _document.Elements.FirstOrDefault(x => string.Equals(x.Id, state.ElementId, StringComparison.Ordinal));
        // Only image elements get this menu; other right-clicks pass on unhandled.
        if (element == null || !LabelDesignQrResimEditor.IsImageElement(element))
            return;

        Select(element);
        // Both menu items open the same editor through OpenQrResimEditor.
        var menu = new ContextMenu();
        var mi = new MenuItem { Header = "QR / Resim oluştur…" };
        mi.Click += (_, _) => OpenQrResimEditor(element);
        var loadMi = new MenuItem { Header = "Resim yükle…" };
        loadMi.Click += (_, _) => OpenQrResimEditor(element);
        menu.Items.Add(mi);
        menu.Items.Add(loadMi);
        menu.PlacementTarget = border;
        menu.IsOpen = true;
        e.Handled = true;
    }

    private void OpenQrResimEditor(LabelDesignElement element)
    {
        // Nothing changes when TryEdit returns false. Otherwise the view is re-applied directly
        // and SelectionChanged is raised with the same element, so listeners reread its values.
        if (!LabelDesignQrResimEditor.TryEdit(this, element))
            return;

        if (_views.TryGetValue(element.Id, out var view))
            ApplyElementToView(element, view);
        SelectionChanged?.Invoke(this, element);
    }

    private void Element_MouseMove(object sender, MouseEventArgs e)
    {
        // Same guard as DragSurface_MouseMove, for drags started on an element view.
        if (!_dragging || _resizing || _selected == null || sender is not Border border || !border.IsMouseCaptured)
            return;

        MoveSelectedByDelta(e.GetPosition(DesignCanvas));
    }

    private void Element_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (sender is Border border && border.IsMouseCaptured)
            border.ReleaseMouseCapture();
        _dragging = false;
    }
}
