/*
 * Runs a free-form label page by connecting toolbar and sidebar events to a local record service,
 * the settings store and a print orchestrator. EnsureInitialized subscribes the handlers once and
 * starts loading templates; the sidebar then shows either saved records or template preview cards,
 * depending on the active tab. The active record id, template id and design document describe what
 * the card currently shows, and every save builds its row from the card's live state through
 * BuildDraftFromUi. Switching records, applying a template, creating a record and printing each
 * first write the current record's preferences, while _suppressPrefsPersist keeps copy-count
 * changes from saving during a load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using BRIVETIX.App;
using BRIVETIX.App.Components.Navigation;
using BRIVETIX.App.Components.Widgets;
using BRIVETIX.App.Services;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.LocalData.Entities;
using BRIVETIX.LocalData.Services;

namespace BRIVETIX.App.Helpers;

/// <summary>
/// Sol sekmeli liste (Kayıtlar | Şablonlar), toolbar kaydet/yazdır, Ayarlar şablonları JSON.
/// </summary>
public sealed class FreeLabelEtiketPageController
{
    /// <summary>
    /// Label type key that scopes record listing, template lookup and the stored active template,
    /// and also serves as the print request key.
    /// </summary>
    private readonly string _etiketTuru;
    private readonly SonraTeslimTopToolbar _toolbar;
    private readonly TabbedRecordListSidebar _recordList;
    private readonly IFreeLabelStandaloneCard _card;
    private readonly DependencyObject _uiAnchor;
    private readonly Func<Window?> _getOwner;
    private readonly Func<Window, string?> _promptNewName;
    private readonly LocalEtiketKayitService _kayitService = new();
    private readonly LabelPrintOrchestrator _printOrchestrator = new();
    private const string RecordsTabKey = "kayitlar";
    private const string TemplatesTabKey = "sablonlar";

    private bool _initialized;
    /// <summary>
    /// True only while LoadRecord applies a stored row, so the CopyCount assignment there does not
    /// trigger a save of a half-restored state.
    /// </summary>
    private bool _suppressPrefsPersist;
    /// <summary>
    /// Null or a value of zero or less means no saved record is active; PersistPrefsOnly and the
    /// copy-count handler then do nothing.
    /// </summary>
    private int? _activeKayitId;
    private string? _activeTemplateId;
    /// <summary>
    /// Used as the design fallback when the card reports no DesignJson, and handed to the card when
    /// capturing the print document.
    /// </summary>
    private LabelDesignDocument? _activeDesign;
    /// <summary>
    /// Stays empty until ReloadTemplatesAsync finishes, so a template sidebar drawn earlier shows
    /// the "not found" placeholder.
    /// </summary>
    private IReadOnlyList<LabelDesignSelectableTemplate> _templates = Array.Empty<LabelDesignSelectableTemplate>();

    public FreeLabelEtiketPageController(
        string etiketTuru,
        SonraTeslimTopToolbar toolbar,
        TabbedRecordListSidebar recordList,
        IFreeLabelStandaloneCard card,
        DependencyObject uiAnchor,
        Func<Window?> getOwner,
        Func<Window, string?> promptNewName)
    {
        _etiketTuru = etiketTuru;
        _toolbar = toolbar;
        _recordList = recordList;
        _card = card;
        _uiAnchor = uiAnchor;
        _getOwner = getOwner;
        _promptNewName = promptNewName;
    }

    public void EnsureInitialized()
    {
        // Guards the event subscriptions below; a second run would attach every handler again and
        // double each save, print and delete.
        if (_initialized)
        {
            return;
        }

        _initialized = true;
        _toolbar.ShowBackButton = false;
        _toolbar.ShowNewRecordButton = true;
        _toolbar.ShowSaveButton = true;
        _toolbar.ContentPadding = new Thickness(15, 12, 16, 12);
        _toolbar.ActionsAlignment = HorizontalAlignment.Left;
        // Default copy count until a record is loaded; LoadRecord replaces it with the record's
        // stored count.
        _toolbar.CopyCount = 2;
        _toolbar.NewRecordClick += (_, _) => CreateNewRecord();
        _toolbar.SaveClick += (_, _) => SaveCurrentRecord(promptNameIfNew: true);
        // The async handler cannot let exceptions escape because PrintAsync catches everything
        // itself.
        _toolbar.PrintClick += async (_, _) => await PrintAsync();
        _toolbar.CopyCountChanged += (_, _) =>
        {
            // Copy count changes are written only for a saved record and never while LoadRecord is
            // restoring one.
            if (!_suppressPrefsPersist && _activeKayitId is > 0)
            {
                PersistPrefsOnly();
            }
        };

        _recordList.SetTabs(
        [
            new TabbedRecordListTab { Key = RecordsTabKey, Title = "KAYITLAR" },
            new TabbedRecordListTab { Key = TemplatesTabKey, Title = "ŞABLONLAR" }
        ], RecordsTabKey);
        _recordList.ActiveTabChanged += (_, _) => RefreshSidebarContent();
        _recordList.ItemActivated += (_, item) => OnSidebarItemActivated(item);
        _recordList.DeleteSelectedRequested += (_, items) => DeleteSelected(items);

        // Not awaited: the refresh on the next line draws immediately with whatever templates
        // exist, and ReloadTemplatesAsync refreshes again once loading ends.
        _ = ReloadTemplatesAsync(applyActive: true);
        RefreshSidebarContent();
    }

    public async Task ReloadTemplatesAsync(bool applyActive = false)
    {
        try
        {
            // A failed settings load is ignored, and the template JSON below is read from whatever
            // settings are already in memory.
            await AppContext.Current.Ayarlar.LoadAsync().ConfigureAwait(true);
        }
        catch
        {
        }

        var json = AppContext.Current.Ayarlar.GetEtiketSablonlarJson(_etiketTuru);
        _templates = LabelDesignTemplateListHelper.ForEtiketTuru(_etiketTuru, json);

        if (applyActive)
        {
            // The active template id stored in settings takes precedence over the one held in
            // memory; persistAktif is false because the id already came from settings.
            var active = AppContext.Current.Ayarlar.GetAktifSablonId(_etiketTuru) ?? _activeTemplateId;
            var resolved = LabelDesignTemplateListHelper.ResolveActive(_templates, active);
            if (resolved is not null)
            {
                ApplyTemplate(resolved, persistAktif: false, preserveContent: false);
            }
        }

        RefreshSidebarContent();
    }

    private void RefreshSidebarContent()
    {
        // The templates tab replaces the item list with preview cards and hides bulk actions, so
        // deletion is only offered for records.
        if (_recordList.ActiveTabKey == TemplatesTabKey)
        {
            _recordList.SetSearchPlaceholder("Şablonlarda Ara");
            _recordList.SetBulkActionsVisible(false);
            _recordList.SetCustomContent(BuildTemplatePreviews());
            return;
        }

        _recordList.SetSearchPlaceholder("Kayıtlarda Ara");
        _recordList.SetBulkActionsVisible(true);
        _recordList.SetItems(BuildRecordItems());
    }

    private IEnumerable<TabbedRecordListItem> BuildRecordItems()
    {
        // The method is an iterator, so this query runs only when SetItems enumerates the result.
        var list = _kayitService.ListByTur(_etiketTuru);
        foreach (var row in list)
        {
            yield return new TabbedRecordListItem
            {
                Id = row.Id.ToString(),
                Title = row.Ad,
                Subtitle = string.IsNullOrWhiteSpace(row.Subtitle) ? row.TemplateId ?? string.Empty : row.Subtitle,
                IsSelected = _activeKayitId == row.Id,
                IsChecked = false
            };
        }
    }

    private IEnumerable<UIElement> BuildTemplatePreviews()
    {
        if (_templates.Count == 0)
        {
            var empty = new TextBlock
            {
                Text = "Hazır şablon bulunamadı.",
                Opacity = 0.7,
                Margin = new Thickness(8)
            };
            yield return empty;
            yield break;
        }

        var first = true;
        foreach (var tpl in _templates)
        {
            // Called before PreviewImageBase64 is read below.
            tpl.EnsurePreviewBase64();
            var isActive = string.Equals(tpl.Id, _activeTemplateId, StringComparison.Ordinal);
            var border = new Border
            {
                Margin = new Thickness(0, first ? 0 : 8, 0, 0),
                CornerRadius = new CornerRadius(8),
                BorderThickness = new Thickness(isActive ? 2 : 1),
                BorderBrush = isActive ? System.Windows.Media.Brushes.DodgerBlue : System.Windows.Media.Brushes.LightGray,
                Background = System.Windows.Media.Brushes.White,
                Cursor = Cursors.Hand,
                Tag = tpl
            };
            var stack = new StackPanel { Margin = new Thickness(8) };
            var titleGrid = new Grid();
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var titleText = new TextBlock
            {
                Text = tpl.Name,
                FontWeight = FontWeights.SemiBold,
                Margin = new Thickness(0, 0, 8, 0),
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis
            };
            Grid.SetColumn(titleText, 0);
            titleGrid.Children.Add(titleText);
            var badge = LabelDesignTemplateKindBadge.Create(tpl.IsSystem, compact: true);
            Grid.SetColumn(badge, 1);
            titleGrid.Children.Add(badge);
            stack.Children.Add(titleGrid);
            if (!string.IsNullOrWhiteSpace(tpl.Description))
            {
                stack.Children.Add(new TextBlock { Text = tpl.Description, FontSize = 10, Opacity = 0.68, Margin = new Thickness(0, 3, 0, 6), TextWrapping = TextWrapping.Wrap });
            }
            else
            {
                // Without a description line, the title grid carries the 6-unit gap before the
                // preview image itself.
                titleGrid.Margin = new Thickness(0, 0, 0, 6);
            }

            if (!string.IsNullOrWhiteSpace(tpl.PreviewImageBase64))
            {
                try
                {
                    var bytes = Convert.FromBase64String(tpl.PreviewImageBase64!);
                    var bi = new BitmapImage();
                    using var ms = new MemoryStream(bytes);
                    bi.BeginInit();
                    // OnLoad decodes the whole image during EndInit, so disposing the stream at
                    // the end of this block is fine; Freeze then makes the bitmap immutable. Bad
                    // base64 or undecodable data falls to the catch, and the card shows without an
                    // image.
                    bi.CacheOption = BitmapCacheOption.OnLoad;
                    bi.StreamSource = ms;
                    bi.EndInit();
                    bi.Freeze();
                    stack.Children.Add(new Image
                    {
                        Source = bi,
                        Stretch = System.Windows.Media.Stretch.Uniform,
                        MaxHeight = 120,
                        HorizontalAlignment = HorizontalAlignment.Stretch
                    });
                }
                catch
                {
                    // ignore invalid preview
                }
            }

            border.Child = stack;
            border.MouseLeftButtonUp += (_, e) =>
            {
                e.Handled = true;
                // The template rides on Tag; persistAktif true stores it as the active template
                // and writes it into the current record.
                if (border.Tag is LabelDesignSelectableTemplate selectable)
                {
                    ApplyTemplate(selectable, persistAktif: true, preserveContent: false);
                }
            };
            first = false;
            yield return border;
        }
    }

    private void OnSidebarItemActivated(TabbedRecordListItem item)
    {
        // Template cards handle their own clicks, so item activation on that tab is ignored.
        if (_recordList.ActiveTabKey == TemplatesTabKey)
        {
            return;
        }

        // Items whose id is not an integer are ignored.
        if (!int.TryParse(item.Id, out var id))
        {
            return;
        }

        LoadRecord(id);
    }

    private void LoadRecord(int id)
    {
        var row = _kayitService.GetById(id);
        if (row is null)
        {
            return;
        }

        // The outgoing record is saved before switching; re-activating the same record skips this,
        // so its stored copy overwrites any unsaved edits on the card.
        if (_activeKayitId is > 0 && _activeKayitId != id)
        {
            PersistPrefsOnly();
        }

        // The finally block clears the flag even if deserializing or applying the stored data
        // throws.
        _suppressPrefsPersist = true;
        try
        {
            _activeKayitId = row.Id;
            _activeTemplateId = row.TemplateId;
            // Stored counts of zero or below become 1.
            _toolbar.CopyCount = Math.Max(1, row.PrintCopyCount);
            // A stored design takes priority over the template id; if the JSON deserializes to
            // null, the card keeps its previous design and _activeDesign is unchanged. A template
            // id not found in _templates applies nothing.
            if (!string.IsNullOrWhiteSpace(row.DesignJson))
            {
                var doc = LabelDesignJson.Deserialize(row.DesignJson);
                if (doc is not null)
                {
                    _activeDesign = doc;
                    _card.ApplyDesignDocument(doc);
                }
            }
            else if (!string.IsNullOrWhiteSpace(row.TemplateId))
            {
                var tpl = _templates.FirstOrDefault(x => x.Id == row.TemplateId);
                if (tpl is not null)
                {
                    ApplyTemplate(tpl, persistAktif: false, preserveContent: false);
                }
            }

            if (!string.IsNullOrWhiteSpace(row.ContentXaml) || !string.IsNullOrWhiteSpace(row.ContentXamlSecondary))
            {
                // A card with the sender/receiver component takes both content strings; any other
                // card receives only the primary content, and the secondary content is dropped.
                if (_card.HasGondericiAliciComponent)
                {
                    _card.ApplyDualRoleContent(row.ContentXaml, row.ContentXamlSecondary, preferGonderici: true);
                }
                else if (!string.IsNullOrWhiteSpace(row.ContentXaml))
                {
                    _card.ApplyContentXaml(row.ContentXaml);
                }
            }

            // Editor preferences are applied after the content so they are not replaced by it.
            _card.ApplyEditorPrefs(row.FontFamily, row.FontSize, row.TextAlignment);
        }
        finally
        {
            _suppressPrefsPersist = false;
        }

        // Refreshing marks the newly loaded record as selected in the list.
        RefreshSidebarContent();
    }

    private void ApplyTemplate(LabelDesignSelectableTemplate template, bool persistAktif, bool preserveContent)
    {
        // Content is captured before the new design replaces it; every call here passes false, so
        // the card's content is replaced.
        var xaml = preserveContent ? _card.CaptureContentXaml() : null;
        _activeTemplateId = template.Id;
        _activeDesign = template.CreateDocument();
        _card.ApplyDesignDocument(_activeDesign);
        if (preserveContent && !string.IsNullOrWhiteSpace(xaml))
        {
            _card.ApplyContentXaml(xaml);
        }

        if (persistAktif)
        {
            // Not awaited; errors are swallowed inside PersistAktifSablonAsync. PersistPrefsOnly
            // then writes the new template id into the active record, if any.
            _ = PersistAktifSablonAsync(template.Id);
            PersistPrefsOnly();
        }

        RefreshSidebarContent();
    }

    private async Task PersistAktifSablonAsync(string? id)
    {
        try
        {
            await AppContext.Current.Ayarlar.SaveAktifSablonIdAsync(_etiketTuru, id).ConfigureAwait(true);
        }
        catch
        {
            // ignore
        }
    }

    private void CreateNewRecord()
    {
        // The current record is saved before the name prompt, so this happens even when the user
        // cancels.
        PersistPrefsOnly();
        var owner = _getOwner();
        var name = _promptNewName(owner!);
        if (string.IsNullOrWhiteSpace(name))
        {
            return;
        }

        // The new record starts with cleared content but keeps the current design; saving with id
        // 0 creates the row, and the returned id becomes the active one.
        _activeKayitId = null;
        _card.ResetToPlaceholder();
        if (_activeDesign is not null)
        {
            _card.ApplyDesignDocument(_activeDesign);
        }

        var saved = _kayitService.Save(BuildDraftFromUi(name.Trim(), id: 0));
        _activeKayitId = saved.Id;
        RefreshSidebarContent();
        AppNotificationService.ShowSuccess(_uiAnchor, "Kayıt", "Yeni kayıt oluşturuldu.");
    }

    private void SaveCurrentRecord(bool promptNameIfNew)
    {
        string? name;
        // With no saved record a name is requested, and a blank answer cancels; otherwise the
        // stored name is reused, or "Kayıt" if the row no longer exists.
        if (_activeKayitId is null or <= 0)
        {
            if (!promptNameIfNew)
            {
                return;
            }

            name = _promptNewName(_getOwner()!);
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
        }
        else
        {
            name = _kayitService.GetById(_activeKayitId.Value)?.Ad ?? "Kayıt";
        }

        // An id of 0 makes this save create a new row instead of updating one.
        var saved = _kayitService.Save(BuildDraftFromUi(name, _activeKayitId ?? 0));
        _activeKayitId = saved.Id;
        RefreshSidebarContent();
        AppNotificationService.ShowSuccess(_uiAnchor, "Kayıt", "Kayıt kaydedildi.");
    }

    private void PersistPrefsOnly()
    {
        if (_activeKayitId is null or <= 0)
        {
            return;
        }

        // A record deleted from the store meanwhile is not recreated here.
        var existing = _kayitService.GetById(_activeKayitId.Value);
        if (existing is null)
        {
            return;
        }

        _kayitService.Save(BuildDraftFromUi(existing.Ad, existing.Id));
    }

    private LocalEtiketKayit BuildDraftFromUi(string ad, int id)
    {
        // Subtitle and TemplateId both take the active template id, which is what the record list
        // shows beneath each name.
        return new LocalEtiketKayit
        {
            Id = id,
            EtiketTuru = _etiketTuru,
            Ad = ad,
            Subtitle = _activeTemplateId,
            TemplateId = _activeTemplateId,
            DesignJson = string.IsNullOrWhiteSpace(_card.DesignJson)
                ? (_activeDesign is null ? null : LabelDesignJson.Serialize(_activeDesign))
                : _card.DesignJson,
            ContentXaml = _card.CaptureGondericiContentXaml() ?? _card.CaptureContentXaml(),
            ContentXamlSecondary = _card.CaptureAliciContentXaml(),
            FontFamily = _card.CurrentFontFamily,
            FontSize = _card.CurrentFontSize,
            TextAlignment = _card.CurrentTextAlignment switch
            {
                TextAlignment.Left => "Left",
                TextAlignment.Right => "Right",
                _ => "Center"
            },
            PrintCopyCount = Math.Max(1, _toolbar.CopyCount)
        };
    }

    private void DeleteSelected(IReadOnlyList<TabbedRecordListItem> items)
    {
        // Only checked items count, and ids that fail to parse or are not positive are dropped.
        var ids = items.Where(x => x.IsChecked)
            .Select(x => int.TryParse(x.Id, out var id) ? id : 0)
            .Where(id => id > 0)
            .ToList();
        if (ids.Count == 0)
        {
            return;
        }

        _kayitService.DeleteMany(ids);
        // Clearing the active id stops later preference saves from aiming at a deleted row; the
        // card keeps showing its content.
        if (_activeKayitId is int aid && ids.Contains(aid))
        {
            _activeKayitId = null;
        }

        RefreshSidebarContent();
    }

    private async Task PrintAsync()
    {
        try
        {
            // Settings and LAN printer configuration are reloaded before every print, so changes
            // made elsewhere apply without a restart.
            await AppContext.Current.Ayarlar.LoadAsync().ConfigureAwait(true);
            await LanPrintRuntime.Current.ApplyFromAyarlarAsync(AppContext.Current.Ayarlar).ConfigureAwait(true);
            var doc = _card.CapturePrintDocument(_activeDesign);
            var requests = new List<LabelPrintRequestItem>
            {
                new LabelPrintRequestItem
                {
                    Document = doc,
                    Context = LabelPrintOrchestrator.CreateContext(null, null, null, null, null, true, true, null),
                    Copies = Math.Max(1, _toolbar.CopyCount),
                    Key = _etiketTuru
                }
            };
            // Preferences, including the copy count, are saved before printing, so they persist
            // even if the print itself fails.
            PersistPrefsOnly();
            await _printOrchestrator.PrintAsync(requests, _uiAnchor).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            // Any failure from loading settings to printing ends here and shows the exception
            // message in an error notification.
            AppNotificationService.ShowError(_uiAnchor, "Yazdırma", $"Yazdırma başarısız: {ex.Message}");
        }
    }
}
