/*
 * Builds the label designer's property panel and keeps it in step with the model. The BİLGİ tab
 * holds document-wide fields, and the ÖZELLİKLER tab has İÇERİK and STİL sub-tabs for the selected
 * element. BindDocument and BindElement subscribe to model change events and rebuild the three
 * stacked hosts in code. Each generated control writes straight back into the model through an
 * apply callback. One shared _suppress flag stops a write made by the panel from coming back
 * through the model's events into the controls, and the reverse. Document edits are reported
 * through DocumentMetaChanged, and element deletion is only requested through
 * DeleteElementRequested.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Components.Buttons;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services;
using Microsoft.Win32;

namespace BRIVETIX.App.Components.LabelDesign;

public partial class LabelDesignPropertyGrid : UserControl
{
    /// <summary>
    /// Main tab definitions; their order must match the MainBilgi and MainOzellikler index
    /// constants, because selection is tracked only by index.
    /// </summary>
    private static readonly IReadOnlyList<LabelDesignPropertyTabItem> MainTabItems =
    [
        new() { Label = "BİLGİ", Icon = HazirSablonEditorIcons.TabBilgi },
        new() { Label = "ÖZELLİKLER", Icon = HazirSablonEditorIcons.TabOzellikler }
    ];

    /// <summary>
    /// Sub-tab definitions, indexed by SubIcerik and SubStil in the same way, so reordering this
    /// list also requires changing those constants.
    /// </summary>
    private static readonly IReadOnlyList<LabelDesignPropertyTabItem> SubTabItems =
    [
        new() { Label = "İÇERİK", Icon = HazirSablonEditorIcons.TabIcerik },
        new() { Label = "STİL", Icon = HazirSablonEditorIcons.TabStil }
    ];

    /// <summary>
    /// The values stored in LineOrientation; the geometry and thickness code compares them
    /// case-insensitively against "Vertical" and treats anything else as horizontal.
    /// </summary>
    private static readonly IReadOnlyList<ChoiceItem> LineOrientationChoices =
    [
        new ChoiceItem("Yatay", "Horizontal"),
        new ChoiceItem("Dikey", "Vertical")
    ];

    /// <summary>
    /// The alignment values stored in TextAlignment, which is why NormalizeAlignment maps every
    /// stored value onto one of these three.
    /// </summary>
    private static readonly IReadOnlyList<ChoiceItem> AlignmentChoices =
    [
        new ChoiceItem("Sol", "Left"),
        new ChoiceItem("Orta", "Center"),
        new ChoiceItem("Sağ", "Right")
    ];

    /// <summary>
    /// Preset font sizes offered in the select; a size that is not listed, such as 13, is added as
    /// an extra first entry by EnsureChoice.
    /// </summary>
    private static readonly IReadOnlyList<ChoiceItem> FontSizeChoices =
    [
        new ChoiceItem("8", "8"),
        new ChoiceItem("10", "10"),
        new ChoiceItem("11", "11"),
        new ChoiceItem("12", "12"),
        new ChoiceItem("14", "14"),
        new ChoiceItem("16", "16"),
        new ChoiceItem("18", "18"),
        new ChoiceItem("20", "20"),
        new ChoiceItem("24", "24"),
        new ChoiceItem("28", "28"),
        new ChoiceItem("32", "32"),
        new ChoiceItem("36", "36"),
        new ChoiceItem("48", "48"),
        new ChoiceItem("64", "64")
    ];

    /// <summary>
    /// Colour presets for text, background, border and line colour; the Value is what gets written
    /// to the model, either a hex string or "Transparent".
    /// </summary>
    private static readonly IReadOnlyList<ChoiceItem> ColorChoices =
    [
        new ChoiceItem("Şeffaf", "Transparent"),
        new ChoiceItem("Siyah", "#111827"),
        new ChoiceItem("Koyu gri", "#334155"),
        new ChoiceItem("Gri", "#64748B"),
        new ChoiceItem("Beyaz", "#FFFFFF"),
        new ChoiceItem("Sarı (etiket)", "#FEFF00"),
        new ChoiceItem("Açık sarı", "#FEF9C3"),
        new ChoiceItem("Mavi", "#2563EB"),
        new ChoiceItem("Lacivert", "#1E3A8A"),
        new ChoiceItem("Yeşil", "#059669"),
        new ChoiceItem("Kırmızı", "#DC2626"),
        new ChoiceItem("Turuncu", "#EA580C")
    ];

    /// <summary>
    /// Base list for BuildFontChoices; an element font that is not listed is shown as an extra
    /// first entry instead of being replaced.
    /// </summary>
    private static readonly IReadOnlyList<string> PreferredFonts =
    [
        "Segoe UI",
        "Inter",
        "Arial",
        "Calibri",
        "Tahoma",
        "Verdana",
        "Times New Roman",
        "Georgia",
        "Consolas",
        "Courier New"
    ];

    /// <summary>
    /// Tab indices that match the positions in MainTabItems and SubTabItems.
    /// </summary>
    private const int MainBilgi = 0;
    private const int MainOzellikler = 1;
    private const int SubIcerik = 0;
    private const int SubStil = 1;

    /// <summary>
    /// One select option: Label is what the user sees, and Value is the string written to the model
    /// property.
    /// </summary>
    private sealed record ChoiceItem(string Label, string Value);

    /// <summary>
    /// The document whose Name, Canvas and PaperSize the BİLGİ tab edits; null means the hint is
    /// shown instead.
    /// </summary>
    private LabelDesignDocument? _document;
    /// <summary>
    /// The selected element that İÇERİK and STİL edit; its PropertyChanged is subscribed only while
    /// it is held here.
    /// </summary>
    private LabelDesignElement? _element;
    /// <summary>
    /// A reentrancy guard shared by every generated control and both model handlers. While it is
    /// true, control value changes are not applied, and model change notifications do not update
    /// fields or raise DocumentMetaChanged.
    /// </summary>
    private bool _suppress;
    /// <summary>
    /// These two flags are set only around programmatic SelectedIndex changes, so the
    /// selection-changed handlers skip their checks for those changes.
    /// </summary>
    private bool _suppressMainTab;
    private bool _suppressSubTab;

    /// <summary>
    /// References to the position and size fields of the current content panel, kept so
    /// SyncGeometryFields can update them when the element moves or is resized elsewhere.
    /// </summary>
    private SettingsTextField? _geoX;
    private SettingsTextField? _geoY;
    private SettingsTextField? _geoW;
    private SettingsTextField? _geoH;

    public event EventHandler? DocumentMetaChanged;
    public event EventHandler? DeleteElementRequested;

    /// <summary>
    /// Each tab control gets its own copy of the static item lists, then starts on BİLGİ / İÇERİK,
    /// so at first only GeneralHost is visible.
    /// </summary>
    public LabelDesignPropertyGrid()
    {
        InitializeComponent();
        MainTabs.ItemsSource = MainTabItems.ToList();
        SubTabs.ItemsSource = SubTabItems.ToList();
        MainTabs.SelectedIndex = MainBilgi;
        SubTabs.SelectedIndex = SubIcerik;
        ApplyTabVisibility();
    }

    /// <summary>
    /// Detaches from the old document and its canvas before attaching to the new one, so edits to a
    /// previously bound document no longer raise DocumentMetaChanged from this panel.
    /// </summary>
    public void BindDocument(LabelDesignDocument? document)
    {
        if (_document is not null)
        {
            _document.PropertyChanged -= OnDocumentPropertyChanged;
            _document.Canvas.PropertyChanged -= OnCanvasPropertyChanged;
        }

        _document = document;
        if (_document is not null)
        {
            _document.PropertyChanged += OnDocumentPropertyChanged;
            _document.Canvas.PropertyChanged += OnCanvasPropertyChanged;
        }

        // The general panel is rebuilt from the new document, and the selection is cleared. This
        // shows the select-an-element hint in both element panels and returns the main tab to
        // BİLGİ.
        RebuildGeneral();
        BindElement(null);
    }

    /// <summary>
    /// The old element is unsubscribed first, so its later changes cannot rewrite the freshly built
    /// fields.
    /// </summary>
    public void BindElement(LabelDesignElement? element)
    {
        if (_element is not null)
        {
            _element.PropertyChanged -= OnElementPropertyChanged;
        }

        _element = element;

        if (_element is not null)
        {
            _element.PropertyChanged += OnElementPropertyChanged;
            // Selecting an element while BİLGİ is open jumps to ÖZELLİKLER / İÇERİK. If ÖZELLİKLER
            // is already open, the user's current sub-tab is kept.
            if (MainTabs.SelectedIndex == MainBilgi)
            {
                SelectMainTab(MainOzellikler);
                SelectSubTab(SubIcerik);
            }
        }
        else if (MainTabs.SelectedIndex == MainOzellikler)
        {
            SelectMainTab(MainBilgi);
        }

        // Both element panels are always rebuilt, even if the same element is bound again, so they
        // reflect the model's current values.
        RebuildContent();
        RebuildStyle();
    }

    /// <summary>
    /// If the tab is already selected, only visibility is refreshed. Otherwise the index is set
    /// under _suppressMainTab so the no-element check and warning in MainTabs_SelectionChanged are
    /// skipped.
    /// </summary>
    private void SelectMainTab(int index)
    {
        if (MainTabs.SelectedIndex == index)
        {
            ApplyTabVisibility();
            return;
        }

        _suppressMainTab = true;
        MainTabs.SelectedIndex = index;
        _suppressMainTab = false;
        ApplyTabVisibility();
    }

    private void SelectSubTab(int index)
    {
        if (SubTabs.SelectedIndex == index)
        {
            ApplyTabVisibility();
            return;
        }

        _suppressSubTab = true;
        SubTabs.SelectedIndex = index;
        _suppressSubTab = false;
        ApplyTabVisibility();
    }

    /// <summary>
    /// Handles a main tab change that this class did not make itself. Choosing ÖZELLİKLER with no
    /// element selected is reverted to BİLGİ and a warning notification is shown.
    /// </summary>
    private void MainTabs_SelectionChanged(object sender, RoutedEventArgs e)
    {
        if (_suppressMainTab)
        {
            return;
        }

        if (MainTabs.SelectedIndex == MainOzellikler && _element is null)
        {
            _suppressMainTab = true;
            MainTabs.SelectedIndex = MainBilgi;
            _suppressMainTab = false;
            ApplyTabVisibility();
            AppNotificationService.ShowWarning(this, "Bileşen seçilmedi", "Özellikler sekmesi için tuvalden bir bileşen seçin.");
            return;
        }

        ApplyTabVisibility();
    }

    private void SubTabs_SelectionChanged(object sender, RoutedEventArgs e)
    {
        if (_suppressSubTab)
        {
            return;
        }

        ApplyTabVisibility();
    }

    /// <summary>
    /// Exactly one host is visible at a time. BİLGİ shows GeneralHost, and ÖZELLİKLER shows the
    /// sub-tabs plus ContentHost or StyleHost, depending on the sub-tab index.
    /// </summary>
    private void ApplyTabVisibility()
    {
        var ozellikler = MainTabs.SelectedIndex == MainOzellikler;
        SubTabs.Visibility = ozellikler ? Visibility.Visible : Visibility.Collapsed;

        GeneralHost.Visibility = !ozellikler ? Visibility.Visible : Visibility.Collapsed;
        ContentHost.Visibility = ozellikler && SubTabs.SelectedIndex == SubIcerik ? Visibility.Visible : Visibility.Collapsed;
        StyleHost.Visibility = ozellikler && SubTabs.SelectedIndex == SubStil ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnDocumentPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
    }

    /// <summary>
    /// Canvas changes made elsewhere are reported as document metadata changes. Changes made by
    /// this panel arrive while _suppress is true, and the panel raises the event itself after
    /// applying them.
    /// </summary>
    private void OnCanvasPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnElementPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        // A move or resize made outside the panel only needs the four geometry fields refreshed,
        // not a full rebuild, which would reset the focus and scroll position of every control.
        if (e.PropertyName is nameof(LabelDesignElement.X)
            or nameof(LabelDesignElement.Y)
            or nameof(LabelDesignElement.Width)
            or nameof(LabelDesignElement.Height))
        {
            SyncGeometryFields();
            return;
        }

        // A BindingKey change from outside the panel can change which fields and labels apply, so
        // both element panels are rebuilt. The rebuild is queued on the dispatcher instead of run
        // inline, so it happens after the code that changed the key has returned.
        if (e.PropertyName == nameof(LabelDesignElement.BindingKey))
        {
            Dispatcher.InvokeAsync(() =>
            {
                RebuildContent();
                RebuildStyle();
            });
        }
    }

    /// <summary>
    /// Writes the element's geometry into the fields under _suppress, so the fields' value-changed
    /// handlers do not parse the text and write it back to the element. For example, X = 12.5 shows
    /// as "12.5" and Width = 40 shows as "40".
    /// </summary>
    private void SyncGeometryFields()
    {
        if (_element is null)
        {
            return;
        }

        _suppress = true;
        if (_geoX is not null)
        {
            _geoX.Text = FormatNumber(_element.X);
        }

        if (_geoY is not null)
        {
            _geoY.Text = FormatNumber(_element.Y);
        }

        if (_geoW is not null)
        {
            _geoW.Text = FormatNumber(_element.Width);
        }

        if (_geoH is not null)
        {
            _geoH.Text = FormatNumber(_element.Height);
        }

        _suppress = false;
    }

    /// <summary>
    /// Formats with at most two decimals and an invariant dot, matching the format the number
    /// fields accept when parsing.
    /// </summary>
    private static string FormatNumber(double value)
    {
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Clears and recreates every document-level control from the current model values. With no
    /// document bound, only a hint is shown.
    /// </summary>
    private void RebuildGeneral()
    {
        GeneralHost.Children.Clear();
        if (_document is null)
        {
            GeneralHost.Children.Add(CreateHint("Şablon yüklenmedi."));
            return;
        }

        // Each keystroke renames the document, and DocumentMetaChanged is raised directly because
        // the name change comes through the document, not the canvas handler.
        AddTextField(GeneralHost, "Şablon Adı", _document.Name, multiline: false, apply: v =>
        {
            if (_document is null)
            {
                return;
            }

            _document.Name = v;
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
        });

        // Width and height fields sit in columns 0 and 2, with column 1 as a 12px gap.
        var sizeRow = new Grid { Margin = new Thickness(0, 0, 0, 12) };
        sizeRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        sizeRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
        sizeRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        // The order matters: the millimetre value is set, SyncPixelsFromMm is called, and
        // PaperSize is then matched against both current millimetre values. Because the apply runs
        // under _suppress, OnCanvasPropertyChanged stays silent and the event is raised exactly
        // once here.
        var wField = CreateNumberFieldControl("Genişlik (mm)", _document.Canvas.WidthMm, v =>
        {
            if (_document is null)
            {
                return;
            }

            _document.Canvas.WidthMm = v;
            _document.Canvas.SyncPixelsFromMm();
            _document.PaperSize = MatchPaperKey(_document.Canvas.WidthMm, _document.Canvas.HeightMm);
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
        });
        var hField = CreateNumberFieldControl("Yükseklik (mm)", _document.Canvas.HeightMm, v =>
        {
            if (_document is null)
            {
                return;
            }

            _document.Canvas.HeightMm = v;
            _document.Canvas.SyncPixelsFromMm();
            _document.PaperSize = MatchPaperKey(_document.Canvas.WidthMm, _document.Canvas.HeightMm);
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
        });
        Grid.SetColumn(wField, 0);
        Grid.SetColumn(hField, 2);
        sizeRow.Children.Add(wField);
        sizeRow.Children.Add(hField);
        GeneralHost.Children.Add(sizeRow);

        GeneralHost.Children.Add(new TextBlock
        {
            Text = "Kenar Boşluğu (mm)",
            FontFamily = new FontFamily("Inter"),
            FontSize = 12,
            FontWeight = FontWeights.SemiBold,
            Foreground = new SolidColorBrush(Color.FromRgb(0x33, 0x41, 0x55)),
            Margin = new Thickness(0, 0, 0, 8)
        });

        // A 3×3 grid whose middle column and row are 8px gaps: top and bottom go in row 0, and
        // left and right go in row 2.
        var marginGrid = new Grid { Margin = new Thickness(0, 0, 0, 16) };
        marginGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        marginGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8) });
        marginGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        marginGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        marginGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(8) });
        marginGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var mtField = CreateNumberFieldControl("Üst", _document.Canvas.MarginTop, v =>
        {
            if (_document is null)
            {
                return;
            }

            _document.Canvas.MarginTop = v;
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
        });
        var mbField = CreateNumberFieldControl("Alt", _document.Canvas.MarginBottom, v =>
        {
            if (_document is null)
            {
                return;
            }

            _document.Canvas.MarginBottom = v;
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
        });
        var mlField = CreateNumberFieldControl("Sol", _document.Canvas.MarginLeft, v =>
        {
            if (_document is null)
            {
                return;
            }

            _document.Canvas.MarginLeft = v;
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
        });
        var mrField = CreateNumberFieldControl("Sağ", _document.Canvas.MarginRight, v =>
        {
            if (_document is null)
            {
                return;
            }

            _document.Canvas.MarginRight = v;
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
        });

        // Builds one clickable background swatch. The selected swatch gets a 2px accent border.
        // The inner preview loses its outline on a yellow fill but keeps a 1px outline when white,
        // so it stays visible against the white outer border.
        Border BuildZeminSwatch(string label, string hex, bool selected, Action select)
        {
            var darkBg = IsYellowBackground(hex);
            var outer = new Border
            {
                Margin = new Thickness(0, 0, 8, 0),
                Height = 64,
                CornerRadius = new CornerRadius(10),
                BorderBrush = selected
                    ? new SolidColorBrush(Color.FromRgb(0x25, 0x63, 0xEB))
                    : new SolidColorBrush(Color.FromRgb(0xE5, 0xE7, 0xEB)),
                BorderThickness = new Thickness(selected ? 2 : 1),
                Background = Brushes.White,
                Padding = new Thickness(10),
                Cursor = System.Windows.Input.Cursors.Hand,
                Child = new Border
                {
                    CornerRadius = new CornerRadius(6),
                    Background = LabelDesignBrushHelper.Parse(hex, Brushes.White),
                    BorderBrush = new SolidColorBrush(Color.FromRgb(0xE5, 0xE7, 0xEB)),
                    BorderThickness = new Thickness(darkBg ? 0 : 1),
                    Child = new TextBlock
                    {
                        Text = label,
                        FontFamily = new FontFamily("Inter"),
                        FontSize = 13,
                        FontWeight = FontWeights.SemiBold,
                        Foreground = new SolidColorBrush(Color.FromRgb(0x0F, 0x17, 0x2A)),
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center
                    }
                }
            };
            // Selection is applied on mouse-up over the swatch; the swatch has no keyboard
            // handling.
            outer.MouseLeftButtonUp += (_, _) => select();
            return outer;
        }

        Grid.SetRow(mtField, 0);
        Grid.SetColumn(mtField, 0);
        Grid.SetRow(mbField, 0);
        Grid.SetColumn(mbField, 2);
        Grid.SetRow(mlField, 2);
        Grid.SetColumn(mlField, 0);
        Grid.SetRow(mrField, 2);
        Grid.SetColumn(mrField, 2);
        marginGrid.Children.Add(mtField);
        marginGrid.Children.Add(mbField);
        marginGrid.Children.Add(mlField);
        marginGrid.Children.Add(mrField);
        GeneralHost.Children.Add(marginGrid);

        GeneralHost.Children.Add(new TextBlock
        {
            Text = "Etiket Zemin Rengi",
            FontFamily = new FontFamily("Inter"),
            FontSize = 12,
            FontWeight = FontWeights.SemiBold,
            Foreground = new SolidColorBrush(Color.FromRgb(0x33, 0x41, 0x55)),
            Margin = new Thickness(0, 0, 0, 8)
        });

        // A blank canvas background counts as yellow, so the Sarı swatch is highlighted. Any
        // colour not on the yellow list, such as "#FF0000", highlights Beyaz.
        var isYellow = IsYellowBackground(_document.Canvas.Background);
        var bgGrid = new System.Windows.Controls.Primitives.UniformGrid
        {
            Columns = 2,
            Rows = 1,
            Margin = new Thickness(0, 0, 0, 12)
        };
        // Both swatches write the colour under _suppress, raise DocumentMetaChanged once, and then
        // rebuild the whole general panel so the highlight moves to the swatch just clicked.
        bgGrid.Children.Add(BuildZeminSwatch("Sarı", "#FEFF00", isYellow, () =>
        {
            if (_document is null)
            {
                return;
            }

            _suppress = true;
            _document.Canvas.Background = "#FEFF00";
            _suppress = false;
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
            RebuildGeneral();
        }));
        bgGrid.Children.Add(BuildZeminSwatch("Beyaz", "#FFFFFF", !isYellow, () =>
        {
            if (_document is null)
            {
                return;
            }

            _suppress = true;
            _document.Canvas.Background = "#FFFFFF";
            _suppress = false;
            DocumentMetaChanged?.Invoke(this, EventArgs.Empty);
            RebuildGeneral();
        }));
        GeneralHost.Children.Add(bgGrid);
    }

    /// <summary>
    /// Creates a numeric field without adding it to a panel, so callers can place it in a grid
    /// cell. Its handler parses on every text change and calls apply only for parsable input.
    /// </summary>
    private SettingsTextField CreateNumberFieldControl(string label, double value, Action<double> apply)
    {
        var field = new SettingsTextField
        {
            Label = label,
            Text = value.ToString("0.##", CultureInfo.InvariantCulture),
            Margin = new Thickness(0)
        };

        TrackedValueChangedHelper.Add(System.ComponentModel.DependencyPropertyDescriptor
            .FromProperty(SettingsTextField.TextProperty, typeof(SettingsTextField)), field, (_, _) =>
            {
                if (_suppress)
                {
                    return;
                }

                // A comma is accepted as the decimal separator, so "12,5" and "12.5" both give
                // 12.5. Empty or partial text such as "-" or "1a" is ignored, and the model keeps
                // its previous value while the user keeps typing.
                if (!double.TryParse(field.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var parsed))
                {
                    return;
                }

                // The apply runs under _suppress, so the model change it causes does not echo back
                // into this or any other field of the panel.
                _suppress = true;
                apply(parsed);
                _suppress = false;
            });

        return field;
    }

    /// <summary>
    /// Reports whether a canvas background string counts as the yellow label stock. The comparison
    /// is trimmed and case-insensitive, and null or blank counts as yellow.
    /// </summary>
    private static bool IsYellowBackground(string? background)
    {
        if (string.IsNullOrWhiteSpace(background))
        {
            return true;
        }

        var bg = background.Trim();
        return bg.Equals("#FEFF00", StringComparison.OrdinalIgnoreCase)
               || bg.Equals("#FEFF00", StringComparison.OrdinalIgnoreCase)
               || bg.Equals("#FACC15", StringComparison.OrdinalIgnoreCase)
               || bg.Equals("#FEF08A", StringComparison.OrdinalIgnoreCase)
               || bg.Equals("#FDE047", StringComparison.OrdinalIgnoreCase)
               || bg.Equals("Yellow", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Returns the key of the first predefined paper size within 0.5 mm in both directions. For
    /// example, 100.3 × 49.8 matches a 100 × 50 entry if the list has one. Otherwise it returns a
    /// custom key such as "62.5x30", built from the two millimetre values with up to two decimals.
    /// </summary>
    private static string MatchPaperKey(double widthMm, double heightMm)
    {
        foreach (var item in LabelDesignPaperSizes.All)
        {
            if (Math.Abs(item.WidthMm - widthMm) < 0.5 && Math.Abs(item.HeightMm - heightMm) < 0.5)
            {
                return item.Key;
            }
        }

        return FormattableString.Invariant($"{widthMm:0.##}x{heightMm:0.##}");
    }

    /// <summary>
    /// Rebuilds the İÇERİK panel: name, position, size and Z-Index for every element type, then the
    /// fields for that type, then the delete button last.
    /// </summary>
    private void RebuildContent()
    {
        ContentHost.Children.Clear();
        if (_element is null)
        {
            ContentHost.Children.Add(CreateHint("Tuvalden bir bileşen seçin."));
            return;
        }

        // The old geometry references point at controls just removed from the panel, so they are
        // cleared before new ones are created.
        _geoX = _geoY = _geoW = _geoH = null;

        AddTextField(ContentHost, "Ad", _element.Name, multiline: false, apply: v =>
        {
            _element.Name = v;
        });

        ContentHost.Children.Add(CreateSectionCaption("Konum (px)"));
        var posGrid = new Grid { Margin = new Thickness(0, 0, 0, 12) };
        posGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        posGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
        posGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        _geoX = CreateNumberFieldControl("X", _element.X, v =>
        {
            if (_element is null)
            {
                return;
            }

            // Position is clamped at 0, so typing -5 stores 0.
            _element.X = Math.Max(0, v);
        });
        _geoY = CreateNumberFieldControl("Y", _element.Y, v =>
        {
            if (_element is null)
            {
                return;
            }

            _element.Y = Math.Max(0, v);
        });
        Grid.SetColumn(_geoX, 0);
        Grid.SetColumn(_geoY, 2);
        posGrid.Children.Add(_geoX);
        posGrid.Children.Add(_geoY);
        ContentHost.Children.Add(posGrid);

        ContentHost.Children.Add(CreateSectionCaption("Boyut (px)"));
        var sizeGrid = new Grid { Margin = new Thickness(0, 0, 0, 12) };
        sizeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        sizeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12) });
        sizeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        _geoW = CreateNumberFieldControl("Genişlik", _element.Width, v =>
        {
            if (_element is null)
            {
                return;
            }

            // Size is clamped to at least 8px. On a vertical line the width is the stroke, so it
            // is mirrored into BorderThickness to keep the two in step.
            _element.Width = Math.Max(8, v);
            if (_element.Type == LabelDesignElementType.Line && string.Equals(_element.LineOrientation, "Vertical", StringComparison.OrdinalIgnoreCase))
            {
                _element.BorderThickness = _element.Width;
            }
        });
        _geoH = CreateNumberFieldControl("Yükseklik", _element.Height, v =>
        {
            if (_element is null)
            {
                return;
            }

            // On a horizontal line, which means any orientation other than "Vertical", the height
            // is the stroke and is mirrored into BorderThickness.
            _element.Height = Math.Max(8, v);
            if (_element.Type == LabelDesignElementType.Line && !string.Equals(_element.LineOrientation, "Vertical", StringComparison.OrdinalIgnoreCase))
            {
                _element.BorderThickness = _element.Height;
            }
        });
        Grid.SetColumn(_geoW, 0);
        Grid.SetColumn(_geoH, 2);
        sizeGrid.Children.Add(_geoW);
        sizeGrid.Children.Add(_geoH);
        ContentHost.Children.Add(sizeGrid);

        // Z-Index is stored as an int using Math.Round's default banker's rounding, so 2.5 becomes
        // 2 and 3.5 becomes 4.
        AddNumberField(ContentHost, "Z-Index", _element.ZIndex, v => _element.ZIndex = (int)Math.Round(v));

        switch (_element.Type)
        {
            case LabelDesignElementType.Text:
            case LabelDesignElementType.PharmacyHeader:
                AddTextField(ContentHost, "Metin", _element.Text, multiline: true, apply: v => _element.Text = v);
                break;
            case LabelDesignElementType.GondericiAlici:
                AddTextField(ContentHost, "Gönderici", _element.Text, multiline: true, apply: v => _element.Text = v);
                AddTextField(ContentHost, "Alıcı", _element.TextSecondary, multiline: true, apply: v => _element.TextSecondary = v);
                // The role is kept in BindingKey; a blank key is shown as "Gonderici", but nothing
                // is written until the user picks a value.
                AddChoiceSelect(ContentHost, "Önizleme / yazdırma rolü", new[]
                {
                    new ChoiceItem("Gönderici", "Gonderici"),
                    new ChoiceItem("Alıcı", "Alici")
                }, string.IsNullOrWhiteSpace(_element.BindingKey) ? "Gonderici" : _element.BindingKey, v =>
                {
                    _element.BindingKey = v;
                });
                break;
            case LabelDesignElementType.FirmaBilgi:
                // Picking a bound field stores its key and, when Find returns a match, overwrites
                // both the element text with that field's preview and the element name with its
                // label, replacing any text typed before. A blank key is shown as "EczaneAdi"
                // without being stored.
                AddChoiceSelect(ContentHost, "Bağlanan alan", LabelDesignBindingAlanlari.All.Select(x => new ChoiceItem(x.Label, x.Key)).ToList(),
                    string.IsNullOrWhiteSpace(_element.BindingKey) ? "EczaneAdi" : _element.BindingKey!,
                    v =>
                    {
                        _element.BindingKey = v;
                        var match = LabelDesignBindingAlanlari.Find(v);
                        if (match is not null)
                        {
                            _element.Text = match.Value.Preview;
                            _element.Name = match.Value.Label;
                        }
                    });
                AddTextField(ContentHost, "Metin", _element.Text, multiline: true, apply: v => _element.Text = v);
                break;
            case LabelDesignElementType.Rectangle:
                AddTextField(ContentHost, "İç metin (opsiyonel)", _element.Text, multiline: true, apply: v => _element.Text = v);
                break;
            case LabelDesignElementType.Line:
                AddChoiceSelect(ContentHost, "Yön", LineOrientationChoices, _element.LineOrientation, v => _element.LineOrientation = v);
                break;
            case LabelDesignElementType.Image:
                AddImageRows(ContentHost);
                break;
        }

        // The button only raises DeleteElementRequested; removal, confirmation and clearing the
        // selection are left to the event's subscriber.
        var deleteBtn = CreateSimpleDeleteCrossButton();
        deleteBtn.Click += (_, _) => DeleteElementRequested?.Invoke(this, EventArgs.Empty);
        ContentHost.Children.Add(deleteBtn);
    }

    /// <summary>
    /// Rebuilds the STİL panel. Text-like types and rectangles get text and box rows, lines get
    /// only colour and thickness, and images get only box rows.
    /// </summary>
    private void RebuildStyle()
    {
        StyleHost.Children.Clear();
        if (_element is null)
        {
            StyleHost.Children.Add(CreateHint("Tuvalden bir bileşen seçin."));
            return;
        }

        switch (_element.Type)
        {
            case LabelDesignElementType.Text:
            case LabelDesignElementType.PharmacyHeader:
            case LabelDesignElementType.FirmaBilgi:
            case LabelDesignElementType.GondericiAlici:
                AddTextStyleRows(StyleHost);
                AddBoxStyleRows(StyleHost);
                break;
            case LabelDesignElementType.Rectangle:
                AddTextStyleRows(StyleHost);
                AddBoxStyleRows(StyleHost);
                break;
            case LabelDesignElementType.Line:
            {
                // A line's drawn colour is taken from Background unless that is blank or
                // "Transparent", in which case Foreground is used. Picking a colour writes both
                // properties so either source gives the same result.
                var lineColor = string.IsNullOrWhiteSpace(_element.Background) || _element.Background == "Transparent"
                    ? _element.Foreground
                    : _element.Background;
                AddChoiceSelect(StyleHost, "Renk", EnsureChoice(ColorChoices, lineColor), lineColor, v =>
                {
                    _element.Background = v;
                    _element.Foreground = v;
                });
                // Thickness shown is BorderThickness, or the height if that is 0, and is never
                // shown below 1. For example, BorderThickness 0 and Height 0.5 show 1. Setting it
                // resizes the line's cross dimension to match: width for vertical lines, height
                // for horizontal ones.
                var thickness = _element.BorderThickness > 0 ? _element.BorderThickness : _element.Height;
                AddNumberField(StyleHost, "Kalınlık", Math.Max(1, thickness), v =>
                {
                    _element.BorderThickness = v;
                    if (string.Equals(_element.LineOrientation, "Vertical", StringComparison.OrdinalIgnoreCase))
                    {
                        _element.Width = v;
                    }
                    else
                    {
                        _element.Height = v;
                    }
                });
                break;
            }
            case LabelDesignElementType.Image:
                AddBoxStyleRows(StyleHost);
                break;
        }
    }

    /// <summary>
    /// Builds a borderless 22px "×" button. The template is a bare ContentPresenter, so no default
    /// button chrome or focus visual is drawn. A light red tint on hover is the only visual
    /// feedback.
    /// </summary>
    private static Button CreateSimpleDeleteCrossButton()
    {
        var crossText = new TextBlock
        {
            Text = "×",
            FontFamily = new FontFamily("Inter"),
            FontSize = 16,
            FontWeight = FontWeights.SemiBold,
            Foreground = new SolidColorBrush(Color.FromRgb(0xEF, 0x44, 0x44)),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };

        var chrome = new Border
        {
            Width = 22,
            Height = 22,
            CornerRadius = new CornerRadius(4),
            Background = Brushes.Transparent,
            Child = crossText
        };

        var button = new Button
        {
            Content = chrome,
            Margin = new Thickness(0, 10, 0, 0),
            HorizontalAlignment = HorizontalAlignment.Right,
            Cursor = System.Windows.Input.Cursors.Hand,
            FocusVisualStyle = null,
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            Padding = new Thickness(0),
            Template = new ControlTemplate(typeof(Button))
            {
                VisualTree = new FrameworkElementFactory(typeof(ContentPresenter))
            }
        };

        BrivetixAdvancedToolTip.Attach(
            button,
            "Bileşeni sil",
            "Seçili bileşeni etiket tasarımından kaldırır. Bu işlem onay ister.",
            null,
            "Tehlikeli işlem",
            "Del veya Backspace ile de silebilirsiniz");

        button.MouseEnter += (_, _) => chrome.Background = new SolidColorBrush(Color.FromRgb(0xFE, 0xF2, 0xF2));
        button.MouseLeave += (_, _) => chrome.Background = Brushes.Transparent;

        return button;
    }

    /// <summary>
    /// Font, size, weight, style, colour and alignment rows. It is called only from RebuildStyle
    /// after the null check, which is why _element is dereferenced with "!".
    /// </summary>
    private void AddTextStyleRows(System.Windows.Controls.Panel host)
    {
        AddChoiceSelect(host, "Font", BuildFontChoices(_element!.FontFamily), _element.FontFamily, v => _element.FontFamily = v);
        // The current size is formatted the same way as the preset values, so 12 matches the "12"
        // entry. A size such as 13.5 is added as an extra first option instead of being shown as a
        // preset.
        AddChoiceSelect(host, "Font boyutu", EnsureChoice(FontSizeChoices, _element.FontSize.ToString("0.##", CultureInfo.InvariantCulture)),
            _element.FontSize.ToString("0.##", CultureInfo.InvariantCulture),
            v =>
            {
                if (double.TryParse(v.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var parsed))
                {
                    _element!.FontSize = parsed;
                }
            });
        AddToggle(host, "Kalın", _element.IsBold, v => _element.IsBold = v);
        AddToggle(host, "İtalik", _element.IsItalic, v => _element.IsItalic = v);
        AddChoiceSelect(host, "Yazı rengi", EnsureChoice(ColorChoices, _element.Foreground), _element.Foreground, v => _element.Foreground = v);
        // Alignment is normalised before matching, so a stored "left" or "LEFT" selects Sol, and
        // an unrecognised or null value selects Orta.
        AddChoiceSelect(host, "Hizalama", AlignmentChoices, NormalizeAlignment(_element.TextAlignment), v => _element.TextAlignment = v);
    }

    /// <summary>
    /// Background, border colour, border thickness and corner radius rows. Colours outside the
    /// presets are kept by EnsureChoice as an extra option.
    /// </summary>
    private void AddBoxStyleRows(System.Windows.Controls.Panel host)
    {
        AddChoiceSelect(host, "Arka plan", EnsureChoice(ColorChoices, _element!.Background), _element.Background, v => _element.Background = v);
        AddChoiceSelect(host, "Kenarlık rengi", EnsureChoice(ColorChoices, _element.BorderBrush), _element.BorderBrush, v => _element.BorderBrush = v);
        AddNumberField(host, "Kenarlık kalınlığı", _element.BorderThickness, v => _element.BorderThickness = v);
        AddNumberField(host, "Köşe radius", _element.CornerRadius, v => _element.CornerRadius = v);
    }

    /// <summary>
    /// The read-only path field is the only display of the image source. Each button below changes
    /// ImageSource and then refreshes this field under _suppress, so the refresh is not treated as
    /// an edit.
    /// </summary>
    private void AddImageRows(System.Windows.Controls.Panel host)
    {
        var pathField = new SettingsTextField
        {
            Label = "Resim / QR",
            Text = LabelDesignImageLoader.DisplayPath(_element!.ImageSource),
            IsReadOnly = true,
            Margin = new Thickness(0, 0, 0, 8)
        };
        host.Children.Add(pathField);

        var qrButton = new OutlineActionButton
        {
            Text = "QR / Resim oluştur…",
            ButtonHeight = 36,
            Margin = new Thickness(0, 0, 0, 8),
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        qrButton.Click += (_, _) =>
        {
            if (_element is null)
            {
                return;
            }

            // The editor reports whether it changed the element; when it returns false, the path
            // field is left as it is.
            if (!LabelDesignQrResimEditor.TryEdit(this, _element))
            {
                return;
            }

            _suppress = true;
            pathField.Text = LabelDesignImageLoader.DisplayPath(_element.ImageSource);
            _suppress = false;
        };
        host.Children.Add(qrButton);

        var browseButton = new OutlineActionButton
        {
            Text = "Dosya seç…",
            ButtonHeight = 36,
            Margin = new Thickness(0, 0, 0, 8),
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        browseButton.Click += (_, _) =>
        {
            var dialog = new OpenFileDialog
            {
                Title = "Resim seç",
                Filter = "Resim dosyaları|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.webp|Tüm dosyalar|*.*"
            };
            // A cancelled dialog changes nothing. The element is checked only after the dialog,
            // since the selection can be cleared while it is open.
            if (dialog.ShowDialog() != true)
            {
                return;
            }

            if (_element is null)
            {
                return;
            }

            _suppress = true;
            // The chosen file is passed through EmbedForPersistence before being stored as the
            // source, and its file name becomes the element text.
            _element.ImageSource = LabelDesignImageLoader.EmbedForPersistence(dialog.FileName);
            _element.Text = Path.GetFileName(dialog.FileName);
            pathField.Text = LabelDesignImageLoader.DisplayPath(_element.ImageSource);
            _suppress = false;
        };
        host.Children.Add(browseButton);

        var qrDefault = new OutlineActionButton
        {
            Text = "Varsayılan QR kullan",
            ButtonHeight = 36,
            Margin = new Thickness(0, 0, 0, 12),
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        qrDefault.Click += (_, _) =>
        {
            if (_element is null)
            {
                return;
            }

            _suppress = true;
            // Points the element at the bundled QR asset through a WPF pack URI and sets the text
            // to "QR".
            _element.ImageSource = "pack://application:,,,/Assets/Icons/Labels/HazirSablon/Qr.png";
            _element.Text = "QR";
            pathField.Text = LabelDesignImageLoader.DisplayPath(_element.ImageSource);
            _suppress = false;
        };
        host.Children.Add(qrDefault);
    }

    /// <summary>
    /// Adds a text field whose every Text change is passed to apply under _suppress. A null value
    /// is shown as an empty field. lineCount only matters when multiline is true.
    /// </summary>
    private void AddTextField(System.Windows.Controls.Panel host, string label, string? value, bool multiline, Action<string> apply, int lineCount = 4)
    {
        var field = new SettingsTextField
        {
            Label = label,
            Text = value ?? string.Empty,
            IsMultiline = multiline,
            MultilineLineCount = lineCount,
            Margin = new Thickness(0, 0, 0, 12)
        };

        TrackedValueChangedHelper.Add(System.ComponentModel.DependencyPropertyDescriptor
            .FromProperty(SettingsTextField.TextProperty, typeof(SettingsTextField)), field, (_, _) =>
            {
                if (_suppress)
                {
                    return;
                }

                _suppress = true;
                apply(field.Text);
                _suppress = false;
            });

        host.Children.Add(field);
    }

    /// <summary>
    /// A single-line text field that parses like CreateNumberFieldControl. Unparsable text is
    /// ignored, so the model keeps its last valid value.
    /// </summary>
    private void AddNumberField(System.Windows.Controls.Panel host, string label, double value, Action<double> apply)
    {
        AddTextField(host, label, value.ToString("0.##", CultureInfo.InvariantCulture), multiline: false, text =>
        {
            if (!double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var parsed))
            {
                return;
            }

            apply(parsed);
        });
    }

    /// <summary>
    /// Adds a select whose initial index is clamped into the item range. An empty list still gets
    /// index 0, because Math.Max keeps the upper bound from going below 0. Index changes are
    /// applied under _suppress.
    /// </summary>
    private void AddSelectField(System.Windows.Controls.Panel host, string label, IReadOnlyList<string> items, int selectedIndex, Action<int> apply)
    {
        var select = new LabeledSelect
        {
            Label = label,
            ItemsSource = items,
            SelectedIndex = Math.Clamp(selectedIndex, 0, Math.Max(0, items.Count - 1)),
            Margin = new Thickness(0, 0, 0, 12)
        };

        TrackedValueChangedHelper.Add(System.ComponentModel.DependencyPropertyDescriptor
            .FromProperty(LabeledSelect.SelectedIndexProperty, typeof(LabeledSelect)), select, (_, _) =>
            {
                if (_suppress)
                {
                    return;
                }

                _suppress = true;
                apply(select.SelectedIndex);
                _suppress = false;
            });

        host.Children.Add(select);
    }

    /// <summary>
    /// Maps a string model value onto a select of labels. When no option value matches
    /// case-insensitively, the current value is added first, as both label and value, and selected.
    /// For example, a border colour "#ABCDEF" appears as "#ABCDEF" at the top.
    /// </summary>
    private void AddChoiceSelect(System.Windows.Controls.Panel host, string label, IReadOnlyList<ChoiceItem> choices, string? currentValue, Action<string> apply)
    {
        var list = choices.ToList();
        var labels = list.Select(x => x.Label).ToList();
        var idx = list.FindIndex(x => string.Equals(x.Value, currentValue, StringComparison.OrdinalIgnoreCase));
        if (idx < 0)
        {
            list.Insert(0, new ChoiceItem(currentValue!, currentValue!));
            labels.Insert(0, currentValue!);
            idx = 0;
        }

        AddSelectField(host, label, labels, idx, i =>
        {
            // Guards against an index outside the option list, such as -1 when the select has no
            // selection, before reading the stored value.
            if (i < 0 || i >= list.Count)
            {
                return;
            }

            apply(list[i].Value);
        });
    }

    /// <summary>
    /// Adds an on/off row whose IsOn changes are applied under _suppress, the same way as the text
    /// and select controls.
    /// </summary>
    private void AddToggle(System.Windows.Controls.Panel host, string label, bool value, Action<bool> apply)
    {
        var row = new LabeledToggleRow
        {
            Label = label,
            IsOn = value,
            Margin = new Thickness(0, 0, 0, 12)
        };

        TrackedValueChangedHelper.Add(System.ComponentModel.DependencyPropertyDescriptor
            .FromProperty(LabeledToggleRow.IsOnProperty, typeof(LabeledToggleRow)), row, (_, _) =>
            {
                if (_suppress)
                {
                    return;
                }

                _suppress = true;
                apply(row.IsOn);
                _suppress = false;
            });

        host.Children.Add(row);
    }

    private static TextBlock CreateHint(string text)
    {
        return new TextBlock
        {
            Text = text,
            FontFamily = new FontFamily("Inter"),
            FontSize = 12,
            Foreground = EtiketTasarlaModalTokens.PropertyLabelForegroundBrush,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 4, 0, 0)
        };
    }

    private static TextBlock CreateSectionCaption(string text)
    {
        return new TextBlock
        {
            Text = text,
            FontFamily = new FontFamily("Inter"),
            FontSize = 12,
            FontWeight = FontWeights.SemiBold,
            Foreground = new SolidColorBrush(Color.FromRgb(0x33, 0x41, 0x55)),
            Margin = new Thickness(0, 0, 0, 8)
        };
    }

    /// <summary>
    /// Returns the preset fonts without case-insensitive duplicates. A non-blank current font that
    /// is not among them is put first, so a font such as "Roboto" stays selectable and selected.
    /// </summary>
    private static IReadOnlyList<ChoiceItem> BuildFontChoices(string? current)
    {
        var raw = PreferredFonts
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Select(f => new ChoiceItem(f, f))
            .ToList();

        if (!string.IsNullOrWhiteSpace(current) && raw.All(x => !x.Value.Equals(current, StringComparison.OrdinalIgnoreCase)))
        {
            raw.Insert(0, new ChoiceItem(current, current));
        }

        return raw;
    }

    /// <summary>
    /// Returns the source list itself when the current value already matches or is blank. Otherwise
    /// it returns a copy with the current value added first, leaving the static preset lists
    /// unchanged.
    /// </summary>
    private static IReadOnlyList<ChoiceItem> EnsureChoice(IReadOnlyList<ChoiceItem> source, string? current)
    {
        if (source.Any(x => x.Value.Equals(current, StringComparison.OrdinalIgnoreCase)))
        {
            return source;
        }

        if (string.IsNullOrWhiteSpace(current))
        {
            return source;
        }

        var list = source.ToList();
        list.Insert(0, new ChoiceItem(current, current));
        return list;
    }

    /// <summary>
    /// Trims the value and compares it case-insensitively. Null, empty or any unknown value, for
    /// example "Justify", maps to "Center".
    /// </summary>
    private static string NormalizeAlignment(string? value)
    {
        return (value ?? "Center").Trim().ToLowerInvariant() switch
        {
            "left" => "Left",
            "right" => "Right",
            _ => "Center"
        };
    }
}
