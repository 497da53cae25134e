/*
 * Runs the label layout designer dialog. Load picks the working document (a clone of a given
 * document, of the first built-in layout for the label type, or a new empty one), reads the user's
 * saved layouts from settings, binds the document to the canvas and property grid, and draws the
 * template list. Every template action rebuilds the left panel from scratch, so the highlighted
 * card always follows _activeTemplateId. Save as, copy, rename and delete all change the in-memory
 * _userTemplates list first. PersistUserTemplatesAsync then writes the whole list as one JSON
 * value into the scope held in _sablonKapsam. The toolbar buttons act directly on the current
 * document through the canvas.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Components.LabelDesign.Templates;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.UygulamaAyar;
using BRIVETIX.App.Helpers;
using System.Text.Json;

namespace BRIVETIX.App.Components.Modals;

public partial class EtiketTasarlaModalContent : UserControl
{
    /// <summary>
    /// Used only to format a user template's UpdatedAt when that template has no description.
    /// </summary>
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");
    /// <summary>
    /// Load replaces a blank label type with this same default, so the value is never empty.
    /// </summary>
    private string _etiketTuru = "serbest";
    /// <summary>
    /// The document being edited. Load and the Apply methods always store a clone from
    /// LabelDesignJson.Clone here, never the source template's own document object.
    /// </summary>
    private LabelDesignDocument _document = LabelDesignJson.CreateEmpty("serbest");
    /// <summary>
    /// Saved layouts for the current label type only. The whole list is serialized on every
    /// persist, so it must reflect exactly what should be stored.
    /// </summary>
    private readonly List<LabelDesignUserTemplate> _userTemplates = new();
    /// <summary>
    /// Can hold a system template id, a user template id or null. Cards compare against it to
    /// decide their active styling.
    /// </summary>
    private string? _activeTemplateId;
    /// <summary>
    /// Settings scope that saved layouts were read from and are written to.
    /// LoadUserTemplatesFromAyar sets it, and PersistUserTemplatesAsync may switch it from Firma to
    /// Istemci.
    /// </summary>
    private UygulamaAyarKapsam _sablonKapsam = UygulamaAyarKapsam.Istemci;

    public EtiketTasarlaModalContent()
    {
        InitializeComponent();
        // Selecting an element on the canvas shows its properties. A null selection is passed
        // straight through to the grid.
        CanvasView.SelectionChanged += (_, element) => PropertyGrid.BindElement(element);
        StyleActionButton(AddTextButton, 10, primary: true);
        StyleActionButton(AddRectButton, 10, primary: false);
        StyleActionButton(AddLineButton, 10, primary: false);
        StyleActionButton(AddImageButton, 10, primary: false);
        StyleActionButton(AddFirmaButton, 10, primary: false);
        StyleActionButton(DeleteElementButton, 10, primary: false);
        StyleActionButton(SaveAsTemplateButton, 10, primary: true);
    }

    /// <summary>
    /// Returns the live working document, not a copy, so the caller sees every canvas edit.
    /// </summary>
    public LabelDesignDocument Document => _document;

    public string EtiketTuru => _etiketTuru;

    /// <summary>
    /// Yields the active id only when it names a saved user template. For example, after clicking a
    /// built-in card _activeTemplateId holds that card's id, but this property returns null.
    /// </summary>
    public string? ActiveUserTemplateId => _userTemplates.Any(t => string.Equals(t.Id, _activeTemplateId, StringComparison.Ordinal))
        ? _activeTemplateId
        : null;

    public void SetSourceHint(string text) => SourceHint.Text = text;

    /// <summary>
    /// Order matters here: _etiketTuru must be set first because both the built-in lookup and the
    /// settings key depend on it. The user templates must be loaded before RebuildTemplateList
    /// draws them.
    /// </summary>
    public void Load(string etiketTuru, LabelDesignDocument? existing = null)
    {
        _etiketTuru = string.IsNullOrWhiteSpace(etiketTuru) ? "serbest" : etiketTuru;
        EtiketTuruHint.Text = "Etiket türü: " + _etiketTuru;
        _document = existing != null
            ? LabelDesignJson.Clone(existing)
            : LabelDesignJson.Clone(LabelDesignTemplateCatalog.ToInfos(_etiketTuru).FirstOrDefault()?.Document
                ?? LabelDesignJson.CreateEmpty(_etiketTuru));
        // Forces the document's label type to match the dialog, even when the passed-in document
        // carries a different one.
        _document.EtiketTuru = _etiketTuru;
        LoadUserTemplatesFromAyar();
        BindDocument();
        RebuildTemplateList();
    }

    /// <summary>
    /// Istemci scope wins only when it holds a real list. A value that is blank, or exactly "[]"
    /// after trimming (for example "  []  "), counts as empty and falls through to Firma.
    /// </summary>
    private void LoadUserTemplatesFromAyar()
    {
        // Cleared first so that repeated Load calls do not stack up duplicate templates.
        _userTemplates.Clear();
        var ayarService = AppContext.Current.Ayarlar;
        var warehouseJson = ayarService.GetValue(
            UygulamaAyarKapsam.Istemci,
            EtiketTasarimAyarKeys.SablonlarForKapsam(UygulamaAyarKapsam.Istemci, _etiketTuru));

        if (!string.IsNullOrWhiteSpace(warehouseJson) && warehouseJson.Trim() != "[]")
        {
            // Remembers where the list came from, so later saves write back to the same scope.
            _sablonKapsam = UygulamaAyarKapsam.Istemci;
            _userTemplates.AddRange(LabelDesignUserTemplateJson.DeserializeList(warehouseJson));
            return;
        }

        _sablonKapsam = UygulamaAyarKapsam.Firma;
        var chainJson = ayarService.GetValue(
            UygulamaAyarKapsam.Firma,
            EtiketTasarimAyarKeys.SablonlarForKapsam(UygulamaAyarKapsam.Firma, _etiketTuru));
        _userTemplates.AddRange(LabelDesignUserTemplateJson.DeserializeList(chainJson));
    }

    private void BindDocument()
    {
        DocumentNameHint.Text = _document.Name;
        CanvasView.BindDocument(_document);
        // The grid's selection is cleared because no element of the new document is selected yet.
        PropertyGrid.BindElement(null);
    }

    /// <summary>
    /// Discards and recreates every card so the active flags are recomputed from _activeTemplateId.
    /// The system section is always shown. An empty user list shows a hint instead of cards.
    /// </summary>
    private void RebuildTemplateList()
    {
        TemplateListHost.Children.Clear();
        TemplateListHost.Children.Add(CreateSectionHeader("Sistem şablonları"));

        var templates = LabelDesignTemplateCatalog.ToInfos(_etiketTuru);
        foreach (var template in templates)
        {
            TemplateListHost.Children.Add(CreateSystemTemplateCard(template));
        }

        TemplateListHost.Children.Add(CreateSectionHeader("Benim şablonlarım"));
        if (_userTemplates.Count == 0)
        {
            TemplateListHost.Children.Add(new TextBlock
            {
                Text = "Henüz kayıtlı şablon yok. Tuvali düzenleyip aşağıdan kaydedin.",
                Margin = new Thickness(0, 0, 0, 8),
                FontFamily = new FontFamily("Inter"),
                FontSize = 11,
                TextWrapping = TextWrapping.Wrap,
                Foreground = EtiketTasarlaModalTokens.PropertyLabelForegroundBrush
            });
            return;
        }

        // Sorts newest first for display only; the order of _userTemplates itself is left
        // unchanged.
        foreach (var template in _userTemplates.OrderByDescending(t => t.UpdatedAt))
        {
            TemplateListHost.Children.Add(CreateUserTemplateCard(template));
        }
    }

    private static TextBlock CreateSectionHeader(string text)
    {
        return new TextBlock
        {
            Text = text,
            Margin = new Thickness(0, 4, 0, 8),
            FontFamily = new FontFamily("Inter"),
            FontSize = 11,
            FontWeight = FontWeights.Bold,
            Foreground = EtiketTasarlaModalTokens.PropertyLabelForegroundBrush
        };
    }

    private Border CreateSystemTemplateCard(LabelDesignTemplateInfo template)
    {
        // An ordinal id comparison decides the active styling, which is fixed when the card is
        // built.
        var isActive = string.Equals(_activeTemplateId, template.Id, StringComparison.Ordinal);
        var card = CreateBaseCard(isActive, template.Id);
        var content = new StackPanel();
        content.Children.Add(CreateTitle(template.Name, isActive));
        content.Children.Add(CreateSubtitle(template.Description, isActive));
        card.Child = content;
        // A click anywhere on a system card applies it immediately.
        card.MouseLeftButtonUp += (_, _) => ApplySystemTemplate(template);
        AttachHover(card, template.Id, isActive);
        return card;
    }

    private Border CreateUserTemplateCard(LabelDesignUserTemplate template)
    {
        var isActive = string.Equals(_activeTemplateId, template.Id, StringComparison.Ordinal);
        var card = CreateBaseCard(isActive, template.Id);
        var content = new StackPanel();
        content.Children.Add(CreateTitle(template.Name, isActive));
        // With no description, the subtitle falls back to the last update time, formatted as
        // "dd.MM.yyyy HH:mm".
        content.Children.Add(CreateSubtitle(string.IsNullOrWhiteSpace(template.Description)
            ? template.UpdatedAt.ToString("dd.MM.yyyy HH:mm", TrCulture)
            : template.Description, isActive));

        // The preview goes in at index 0 so it sits above the title. It is skipped when decoding
        // returns null.
        if (!string.IsNullOrWhiteSpace(template.PreviewImageBase64))
        {
            var preview = LabelDesignPreviewRenderer.FromBase64(template.PreviewImageBase64);
            if (preview != null)
            {
                content.Children.Insert(0, new Border
                {
                    Height = 48,
                    Margin = new Thickness(0, 0, 0, 8),
                    CornerRadius = new CornerRadius(8),
                    BorderBrush = new SolidColorBrush(Color.FromRgb(226, 232, 240)),
                    BorderThickness = new Thickness(1),
                    ClipToBounds = true,
                    Child = new Image
                    {
                        Source = preview,
                        Stretch = Stretch.Uniform
                    }
                });
            }
        }

        var actions = new WrapPanel { Margin = new Thickness(0, 8, 0, 0) };
        // Copy and delete return a Task, which these Action lambdas discard, so the button click
        // does not wait for them.
        actions.Children.Add(CreateMiniAction("Düzenle", () => ApplyUserTemplate(template), isActive));
        actions.Children.Add(CreateMiniAction("Kopyala", () => CopyUserTemplateAsync(template), isActive));
        actions.Children.Add(CreateMiniAction("Yeniden adlandır", () => RenameUserTemplate(template), isActive));
        actions.Children.Add(CreateMiniAction("Sil", () => DeleteUserTemplateAsync(template), isActive, danger: true));
        content.Children.Add(actions);

        card.Child = content;
        card.MouseLeftButtonUp += (_, e) =>
        {
            // Ignores releases that start inside an action button, so pressing Sil or Kopyala does
            // not also load the template onto the canvas.
            if (e.OriginalSource is DependencyObject source && FindAncestorButton(source) != null)
                return;
            ApplyUserTemplate(template);
        };
        AttachHover(card, template.Id, isActive);
        return card;
    }

    /// <summary>
    /// Walks upward from the event source and returns the first Button found, or null at the root.
    /// Visual parents are used for Visuals and logical parents for other elements such as text
    /// runs, which have no visual parent.
    /// </summary>
    private static Button? FindAncestorButton(DependencyObject? current)
    {
        while (current != null)
        {
            if (current is Button button)
            {
                return button;
            }

            current = current is Visual
                ? VisualTreeHelper.GetParent(current)
                : LogicalTreeHelper.GetParent(current);
        }

        return null;
    }

    private Border CreateBaseCard(bool isActive, string id)
    {
        // Tag carries the template id so the card can be matched back to its template.
        return new Border
        {
            Margin = new Thickness(0, 0, 0, 8),
            Padding = new Thickness(12, 10, 12, 10),
            CornerRadius = new CornerRadius(10),
            Cursor = Cursors.Hand,
            Background = isActive ? EtiketTasarlaModalTokens.NavActiveBackgroundBrush : Brushes.White,
            BorderBrush = isActive
                ? EtiketTasarlaModalTokens.NavActiveBackgroundBrush
                : new SolidColorBrush(Color.FromRgb(226, 232, 240)),
            BorderThickness = new Thickness(1),
            Tag = id
        };
    }

    private static TextBlock CreateTitle(string text, bool isActive)
    {
        return new TextBlock
        {
            Text = text,
            FontFamily = new FontFamily("Inter"),
            FontSize = 13,
            FontWeight = FontWeights.SemiBold,
            Foreground = isActive ? Brushes.White : new SolidColorBrush(Color.FromRgb(15, 23, 42)),
            TextWrapping = TextWrapping.Wrap
        };
    }

    private static TextBlock CreateSubtitle(string text, bool isActive)
    {
        return new TextBlock
        {
            Text = text,
            Margin = new Thickness(0, 4, 0, 0),
            FontFamily = new FontFamily("Inter"),
            FontSize = 11,
            TextWrapping = TextWrapping.Wrap,
            Foreground = isActive
                ? new SolidColorBrush(Color.FromArgb(204, 255, 255, 255))
                : EtiketTasarlaModalTokens.PropertyLabelForegroundBrush
        };
    }

    /// <summary>
    /// The danger colours take precedence over the active-card colours, so delete stays red even on
    /// the highlighted card.
    /// </summary>
    private Button CreateMiniAction(string text, Action action, bool onActiveCard, bool danger = false)
    {
        var button = new Button
        {
            Content = text,
            Margin = new Thickness(0, 0, 6, 4),
            Padding = new Thickness(8, 4, 8, 4),
            Cursor = Cursors.Hand,
            FontFamily = new FontFamily("Inter"),
            FontSize = 10,
            FontWeight = FontWeights.SemiBold,
            Foreground = danger
                ? new SolidColorBrush(Color.FromRgb(185, 28, 28))
                : onActiveCard
                    ? Brushes.White
                    : new SolidColorBrush(Color.FromRgb(30, 64, 175)),
            Background = danger
                ? new SolidColorBrush(Color.FromRgb(254, 242, 242))
                : onActiveCard
                    ? new SolidColorBrush(Color.FromArgb(51, 255, 255, 255))
                    : new SolidColorBrush(Color.FromRgb(239, 246, 255)),
            BorderThickness = new Thickness(0)
        };
        // Replaces the default chrome with the rounded template so the colours set above are what
        // actually show.
        StyleActionButton(button, cornerRadius: 8, primary: false);
        button.Click += (_, e) =>
        {
            // Marks the click handled before running the action, so the routed event stops at this
            // button.
            e.Handled = true;
            action();
        };
        return button;
    }

    /// <summary>
    /// Active cards get no hover effect. For the rest, the current _activeTemplateId is checked
    /// when the event fires, not when the handler is attached.
    /// </summary>
    private void AttachHover(Border card, string id, bool isActive)
    {
        if (isActive)
        {
            return;
        }

        card.MouseEnter += (_, _) =>
        {
            if (!string.Equals(_activeTemplateId, id, StringComparison.Ordinal))
            {
                card.Background = EtiketTasarlaModalTokens.NavHoverBackgroundBrush;
            }
        };
        card.MouseLeave += (_, _) =>
        {
            if (!string.Equals(_activeTemplateId, id, StringComparison.Ordinal))
            {
                card.Background = Brushes.White;
            }
        };
    }

    /// <summary>
    /// Replaces the working document with a clone of the built-in layout. Unsaved canvas edits are
    /// not kept.
    /// </summary>
    private void ApplySystemTemplate(LabelDesignTemplateInfo template)
    {
        _activeTemplateId = template.Id;
        _document = LabelDesignJson.Clone(template.Document);
        _document.EtiketTuru = _etiketTuru;
        BindDocument();
        RebuildTemplateList();
    }

    /// <summary>
    /// Unlike a system template, the template's name is also copied into the document, so the name
    /// hint shows the saved name.
    /// </summary>
    private void ApplyUserTemplate(LabelDesignUserTemplate template)
    {
        _activeTemplateId = template.Id;
        _document = LabelDesignJson.Clone(template.Document);
        _document.EtiketTuru = _etiketTuru;
        _document.Name = template.Name;
        BindDocument();
        RebuildTemplateList();
    }

    private async void SaveAsTemplateButton_Click(object sender, RoutedEventArgs e)
    {
        // Builds the suggested name: default names become "Yeni şablon" with no suffix, and any
        // other name gets " (Kopya)". For example, "Raf" becomes "Raf (Kopya)", while "Raf
        // (kopya)" stays as it is because the check ignores case.
        var suggested = _document.Name == "Boş tuval" || _document.Name == "Yeni tasarım" || _document.Name == "Yeni şablon"
            ? "Yeni şablon"
            : _document.Name.Trim();
        if (!suggested.EndsWith(" (Kopya)", StringComparison.OrdinalIgnoreCase) && suggested != "Yeni şablon")
        {
            suggested += " (Kopya)";
        }

        var name = PromptText("Farklı Kaydet — şablon adı", suggested);
        // Cancel or a blank name stops here. A cancelled description prompt instead yields an
        // empty description.
        if (string.IsNullOrWhiteSpace(name))
        {
            return;
        }

        var description = PromptText(
            "Şablon açıklaması",
            string.IsNullOrWhiteSpace(_document.Description)
                ? "Boyut: " + LabelDesignPaperSizes.FormatDocumentSize(_document)
                : _document.Description) ?? string.Empty;

        // Renders a 140 by 84 preview that CreateUserTemplateCard later decodes for the card.
        var preview = LabelDesignPreviewRenderer.RenderToPngBase64(_document, 140, 84);
        var created = new LabelDesignUserTemplate
        {
            Name = name.Trim(),
            Description = description.Trim(),
            PreviewImageBase64 = preview,
            EtiketTuru = _etiketTuru,
            UpdatedAt = DateTime.Now,
            Document = LabelDesignJson.Clone(_document)
        };
        // Keeps the stored document's name equal to the template's name.
        created.Document.Name = created.Name;

        // "Farklı Kaydet" her zaman yeni bir kayıt oluşturur; mevcut şablonun üzerine yazmaz.
        _userTemplates.Insert(0, created);
        // The new template becomes the active card before the save is attempted.
        _activeTemplateId = created.Id;

        // When saving fails, the method stops before renaming the working document or redrawing
        // the list.
        if (!await PersistUserTemplatesAsync())
        {
            _userTemplates.Remove(created);
            return;
        }

        _document.Name = name.Trim();
        DocumentNameHint.Text = _document.Name;
        RebuildTemplateList();
        AppNotificationService.ShowSuccess(this, "Şablon", "Yeni şablon kaydedildi: " + created.Name);
    }

    private async Task CopyUserTemplateAsync(LabelDesignUserTemplate template)
    {
        var copy = template.CloneAsCopy();
        _userTemplates.Insert(0, copy);
        _activeTemplateId = copy.Id;

        // On failure, the copy is taken back out of the list so it only holds what was stored.
        if (!await PersistUserTemplatesAsync())
        {
            _userTemplates.Remove(copy);
            return;
        }

        // On success, the copy is loaded onto the canvas, which also rebuilds the list with it
        // highlighted.
        ApplyUserTemplate(copy);
        AppNotificationService.ShowSuccess(this, "Şablon", "Şablon kopyalandı.");
    }

    private void RenameUserTemplate(LabelDesignUserTemplate template)
    {
        var name = PromptText("Şablon adı", template.Name);
        // Stops before the description prompt when the name is cancelled, blank or exactly the
        // same. PromptText has already trimmed the name.
        if (string.IsNullOrWhiteSpace(name) || string.Equals(name, template.Name, StringComparison.Ordinal))
        {
            return;
        }

        var description = PromptText("Şablon açıklaması", string.IsNullOrWhiteSpace(template.Description)
            ? "Kısa açıklama girin"
            : template.Description);

        template.Name = name.Trim();
        // A cancelled description prompt keeps the old description, while the new name is still
        // applied.
        if (description != null)
        {
            template.Description = description.Trim();
        }

        // Re-renders the preview from the stored document. A null render keeps the previous image.
        template.PreviewImageBase64 = LabelDesignPreviewRenderer.RenderToPngBase64(template.Document, 140, 84) ?? template.PreviewImageBase64;
        template.UpdatedAt = DateTime.Now;
        template.Document.Name = template.Name;
        // Not awaited. The list and the name hint update only after PersistAndRefreshAsync's save
        // succeeds.
        _ = PersistAndRefreshAsync(template, "Şablon güncellendi.");
    }

    private async Task DeleteUserTemplateAsync(LabelDesignUserTemplate template)
    {
        if (!BrivetixAppConfirm.Delete(this, "Şablon sil", "\"" + template.Name + "\" şablonunu silmek istiyor musunuz?", "Sil", "Vazgeç"))
        {
            return;
        }

        // Removes every entry with this id, so duplicate ids are all deleted together.
        _userTemplates.RemoveAll(t => string.Equals(t.Id, template.Id, StringComparison.Ordinal));
        // Clears the active id when the deleted template was active. The document stays on the
        // canvas but now counts as unsaved.
        if (string.Equals(_activeTemplateId, template.Id, StringComparison.Ordinal))
        {
            _activeTemplateId = null;
        }

        if (!await PersistUserTemplatesAsync())
        {
            return;
        }

        RebuildTemplateList();
        AppNotificationService.ShowSuccess(this, "Şablon", "Şablon silindi.");
    }

    private async Task PersistAndRefreshAsync(LabelDesignUserTemplate focus, string successMessage)
    {
        if (!await PersistUserTemplatesAsync())
        {
            return;
        }

        // The name hint is updated only if the changed template is still the one being edited.
        if (string.Equals(_activeTemplateId, focus.Id, StringComparison.Ordinal))
        {
            _document.Name = focus.Name;
            DocumentNameHint.Text = _document.Name;
        }

        RebuildTemplateList();
        AppNotificationService.ShowSuccess(this, "Şablon", successMessage);
    }

    private async Task<bool> PersistUserTemplatesAsync()
    {
        var json = LabelDesignUserTemplateJson.SerializeList(_userTemplates);
        // Captured before the await so the check below tests the scope that was actually
        // requested.
        var requestedKapsam = _sablonKapsam;
        var (saved, hata) = await AppContext.Current.Ayarlar.SaveEtiketSablonlarAsync(_etiketTuru, json, requestedKapsam);
        if (!saved)
        {
            AppNotificationService.ShowWarning(
                this,
                "Şablon",
                "Kullanıcı şablonları sunucuya kaydedilemedi.",
                AppErrorDetail.Create("EtiketSablon.Save", "Kayit basarisiz", hata ?? string.Empty));
            return false;
        }

        // After a Firma save, reads the stored Firma value back. If it does not equal exactly the
        // JSON sent, later saves in this dialog go to Istemci scope instead.
        if (requestedKapsam == UygulamaAyarKapsam.Firma &&
            !string.Equals(
                AppContext.Current.Ayarlar.GetValue(
                    UygulamaAyarKapsam.Firma,
                    EtiketTasarimAyarKeys.SablonlarForKapsam(UygulamaAyarKapsam.Firma, _etiketTuru)),
                json,
                StringComparison.Ordinal))
        {
            _sablonKapsam = UygulamaAyarKapsam.Istemci;
        }

        return true;
    }

    /// <summary>
    /// Shows a modal text prompt owned by this control's window. It returns the trimmed text on OK,
    /// and null on cancel or when the window is closed.
    /// </summary>
    private string? PromptText(string title, string initial)
    {
        var dialog = new Window
        {
            Title = title,
            Width = 420,
            Height = 180,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Owner = Window.GetWindow(this),
            ResizeMode = ResizeMode.NoResize,
            Background = Brushes.White
        };

        var box = new TextBox
        {
            Text = initial,
            Margin = new Thickness(20, 24, 20, 0),
            Padding = new Thickness(10, 8, 10, 8),
            FontFamily = new FontFamily("Inter"),
            FontSize = 14
        };

        var ok = new Button
        {
            Content = "Tamam",
            Width = 96,
            Height = 34,
            Margin = new Thickness(0, 0, 8, 0),
            IsDefault = true
        };
        var cancel = new Button
        {
            Content = "İptal",
            Width = 96,
            Height = 34,
            IsCancel = true
        };

        string? result = null;
        ok.Click += (_, _) =>
        {
            // The result is set only in the OK handler, so closing from the title bar also returns
            // null.
            result = box.Text?.Trim();
            dialog.DialogResult = true;
        };
        cancel.Click += (_, _) => dialog.DialogResult = false;

        var buttons = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(20, 16, 20, 16)
        };
        buttons.Children.Add(ok);
        buttons.Children.Add(cancel);

        var root = new DockPanel();
        DockPanel.SetDock(buttons, Dock.Bottom);
        root.Children.Add(buttons);
        // Added last so that the DockPanel's last-child fill gives the text box the remaining
        // space.
        root.Children.Add(box);
        dialog.Content = root;

        // Selects the initial text so typing replaces it.
        box.SelectAll();
        box.Focus();

        return dialog.ShowDialog() == true ? result : null;
    }

    private void AddTextButton_Click(object sender, RoutedEventArgs e) => AddElement(LabelDesignElementType.Text);

    private void AddRectButton_Click(object sender, RoutedEventArgs e) => AddElement(LabelDesignElementType.Rectangle);

    private void AddLineButton_Click(object sender, RoutedEventArgs e) => AddElement(LabelDesignElementType.Line);

    private void AddImageButton_Click(object sender, RoutedEventArgs e) => AddElement(LabelDesignElementType.Image);

    private void AddFirmaButton_Click(object sender, RoutedEventArgs e) => AddElement(LabelDesignElementType.FirmaBilgi);

    private void AddElement(LabelDesignElementType type)
    {
        // Puts the new element on top: with ZIndex values 1 and 3 the new one gets 4, and an empty
        // document starts at 1.
        var z = _document.Elements.Count == 0 ? 1 : _document.Elements.Max(x => x.ZIndex) + 1;
        var element = LabelDesignElementFactory.Create(type, z);
        _document.Elements.Add(element);
        CanvasView.Select(element);
        PropertyGrid.BindElement(element);
        // Image elements open their editor at once. The grid is rebound only when the edit
        // succeeds, so it shows the new values.
        if (LabelDesignQrResimEditor.IsImageElement(element)
            && LabelDesignQrResimEditor.TryEdit(this, element))
        {
            PropertyGrid.BindElement(element);
        }
    }

    private void DeleteElementButton_Click(object sender, RoutedEventArgs e)
    {
        // The grid is cleared only when the canvas reports that it actually deleted an element.
        if (CanvasView.RequestDeleteSelected())
        {
            PropertyGrid.BindElement(null);
        }
    }

    private static void StyleActionButton(Button button, double cornerRadius, bool primary)
    {
        button.Template = CreateRoundedButtonTemplate(cornerRadius, primary);
    }

    /// <summary>
    /// Builds a Border with the given corner radius whose padding, background and border are bound
    /// to the button's own values, with the content centred. It has no triggers, so there is no
    /// hover or pressed visual.
    /// </summary>
    private static ControlTemplate CreateRoundedButtonTemplate(double cornerRadius, bool primary)
    {
        var template = new ControlTemplate(typeof(Button));
        var root = new FrameworkElementFactory(typeof(Border));
        root.Name = "Root";
        root.SetValue(Border.CornerRadiusProperty, new CornerRadius(cornerRadius));
        root.SetValue(Border.PaddingProperty, new TemplateBindingExtension(Button.PaddingProperty));
        root.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(Button.BackgroundProperty));
        root.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(Button.BorderBrushProperty));
        root.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(Button.BorderThicknessProperty));

        var content = new FrameworkElementFactory(typeof(ContentPresenter));
        content.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
        content.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        root.AppendChild(content);

        template.VisualTree = root;
        return template;
    }
}
