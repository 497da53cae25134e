/*
 * Lists the drug-usage texts this pharmacy has customised, in the language picked on the page.
 * ReloadAsync asks the server for the list in that language; the search box then filters the
 * loaded rows by drug name or barcode without another request. New and edit open the
 * customisation dialogs and send their outcome back: Save stores the edited state, and
 * RestoreDefault deletes the customisation, as does a row's delete action after confirmation. The
 * rows ticked in the list are deleted together through the bulk delete call. Every change reloads
 * the list; a failed call shows a warning and leaves the rows as they were.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using SharpVectors.Converters;

namespace BRIVETIX.App.Forms;

/// <summary>Sizin Tarifleriniz — eczaneye özel kaydedilmiş ilaç kullanım tarifleri.</summary>
public partial class FrmSizinTarifleriniz : UserControl
{
    /// <summary>
    /// Title given to every notification this page raises, so all its warnings, errors and
    /// successes are grouped under one heading.
    /// </summary>
    private const string Baslik = "Sizin Tarifleriniz";

    /// <summary>
    /// Rows from the last successful reload for the selected language; a failed reload keeps the
    /// old ones, and the search filter narrows this list without changing it.
    /// </summary>
    private List<ClientIlacTarifOzellestirmeListeItemResponse> _items = new();
    /// <summary>
    /// Barcodes of ticked rows, kept across searches, so a tick on a row hidden by the filter still
    /// counts for bulk delete.
    /// </summary>
    private readonly HashSet<string> _seciliBarkodlar = new();

    public FrmSizinTarifleriniz()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Read anew on every request and dialog call, so a change of language takes effect on the next
    /// call without any other state to update.
    /// </summary>
    private string DilKodu => TarifEtiketiDilHelper.Resolve(LanguageSelector.SelectedIndex).Prefix;

    public async Task ReloadAsync()
    {
        try
        {
            var response = await AppContext.Current.Api.GetClientIlacTarifOzellestirmeListeAsync(
                new ClientIlacTarifOzellestirmeListeRequest
                {
                    IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                    DilKodu = DilKodu,
                });
            // On failure neither _items nor the rendered rows change; the server's message is
            // shown when it sends one, otherwise a generic text.
            if (!response.Success || response.Data == null)
            {
                AppNotificationService.ShowWarning(this, Baslik, response.Message ?? "Tarifler yüklenemedi.");
                return;
            }

            _items = response.Data.Items.ToList();
            // Ticks survive a reload only for rows that are still listed.
            _seciliBarkodlar.IntersectWith(_items.Select(x => x.Barkod));
            RenderRows();
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(this, Baslik, "Tarifler yüklenemedi.",
                AppErrorDetail.FromException(ex, "FrmSizinTarifleriniz.Reload", "Tarifler yüklenemedi."));
        }
    }

    /// <summary>
    /// Throws away and rebuilds every row on each call (reload, tick, search, select all), so each
    /// row's checkbox always matches _seciliBarkodlar.
    /// </summary>
    private void RenderRows()
    {
        var filtered = GetFilteredItems();
        RowsHost.Children.Clear();
        foreach (var item in filtered)
            RowsHost.Children.Add(CreateRow(item));

        EmptyText.Visibility = filtered.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        // With 12 loaded rows and a search matching 3, this reads "3 / 12 tarif"; with no search,
        // or a search matching all 12, it reads "12 tarif".
        SummaryText.Text = filtered.Count == _items.Count
            ? $"{_items.Count} tarif"
            : $"{filtered.Count} / {_items.Count} tarif";
        // Ticked only when at least one row is visible and every visible row is ticked; ticks on
        // hidden rows don't count, and an empty result shows it unticked.
        SelectAllCheckBox.IsChecked = filtered.Count > 0 && filtered.All(x => _seciliBarkodlar.Contains(x.Barkod));
        // Enabled by any tick at all, including ticks on rows the current search hides.
        BulkDeleteButton.IsEnabled = _seciliBarkodlar.Count > 0;
    }

    private List<ClientIlacTarifOzellestirmeListeItemResponse> GetFilteredItems()
    {
        var arama = SearchBox.Text.Trim();
        // A blank or all-space search returns _items itself rather than a copy.
        if (arama.Length == 0)
            return _items;

        // Drug names are matched ignoring case under Turkish rules, so "parol" finds "PAROL";
        // barcodes are matched as an exact, case-sensitive substring, and a null name or barcode
        // counts as empty.
        var culture = CultureInfo.GetCultureInfo("tr-TR");
        return _items
            .Where(x => culture.CompareInfo.IndexOf(x.IlacAdi ?? string.Empty, arama, CompareOptions.IgnoreCase) >= 0
                || (x.Barkod ?? string.Empty).Contains(arama, StringComparison.Ordinal))
            .ToList();
    }

    private UIElement CreateRow(ClientIlacTarifOzellestirmeListeItemResponse item)
    {
        var row = new Grid { MinHeight = SizinTariflerinizTokens.TableRowMinHeight };
        // Same columns as the header row in the XAML: tick, drug, usage text, actions.
        GridLength[] widths = [new(48), new(2, GridUnitType.Star), new(3, GridUnitType.Star), new(96)];
        // Two fixed columns (48 for the tick, 96 for the two icon buttons) with the remaining
        // width split 2:3 between drug and usage text.
        foreach (var width in widths)
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = width });

        var check = new CheckBox
        {
            IsChecked = _seciliBarkodlar.Contains(item.Barkod),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };
        // Click fires only on user interaction, not on the IsChecked set above, so building a row
        // never changes the set; the re-render then refreshes select all and bulk delete.
        check.Click += (_, _) =>
        {
            if (check.IsChecked == true)
                _seciliBarkodlar.Add(item.Barkod);
            else
                _seciliBarkodlar.Remove(item.Barkod);
            RenderRows();
        };
        row.Children.Add(check);

        var drug = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 8, 16, 8) };
        drug.Children.Add(new TextBlock
        {
            Text = item.IlacAdi,
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.Wrap,
        });
        drug.Children.Add(new TextBlock
        {
            Text = item.Barkod,
            Foreground = SizinTariflerinizTokens.RowSubtitleForegroundBrush,
        });
        Grid.SetColumn(drug, 1);
        row.Children.Add(drug);

        var tarif = new TextBlock
        {
            Text = item.KullanimTarifi,
            TextWrapping = TextWrapping.Wrap,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 8, 16, 8),
        };
        Grid.SetColumn(tarif, 2);
        row.Children.Add(tarif);

        var actions = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        // Each button's lambda captures its own row's item, so the action always targets the row
        // it sits on.
        actions.Children.Add(CreateIconButton(SizinTariflerinizIcons.Edit, "Düzenle", async () => await EditAsync(item)));
        actions.Children.Add(CreateIconButton(SizinTariflerinizIcons.TrashRow, "Sil", async () => await DeleteAsync(item)));
        Grid.SetColumn(actions, 3);
        row.Children.Add(actions);

        // Only a bottom border, so stacked rows share a single 1-pixel separator.
        return new Border
        {
            BorderBrush = SizinTariflerinizTokens.TableBorderBrush,
            BorderThickness = new Thickness(0, 0, 0, 1),
            Child = row,
        };
    }

    private static Button CreateIconButton(Uri icon, string toolTip, Action onClick)
    {
        var button = new Button
        {
            Width = SizinTariflerinizTokens.PageButtonSize,
            Height = SizinTariflerinizTokens.PageButtonSize,
            Margin = new Thickness(0, 0, 8, 0),
            Background = System.Windows.Media.Brushes.Transparent,
            BorderThickness = new Thickness(0),
            ToolTip = toolTip,
            Content = new SvgViewbox { Width = 16, Height = 16, Source = icon },
        };
        button.Click += (_, _) => onClick();
        return button;
    }

    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // The placeholder checks the raw text while the filter trims it, so typing only spaces
        // hides the placeholder yet still lists every row.
        SearchPlaceholder.Visibility = SearchBox.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        RenderRows();
    }

    private async void LanguageSelector_SelectionChanged(object sender, RoutedEventArgs e)
    {
        // Ticks for barcodes missing from the newly loaded language's list are dropped by the
        // intersection in ReloadAsync.
        await ReloadAsync();
    }

    private void SelectAllCheckBox_Click(object sender, RoutedEventArgs e)
    {
        // Acts only on the visible rows: ticking adds them and unticking removes only them, so
        // ticks on rows hidden by the search stay.
        var filtered = GetFilteredItems().Select(x => x.Barkod);
        if (SelectAllCheckBox.IsChecked == true)
            _seciliBarkodlar.UnionWith(filtered);
        else
            _seciliBarkodlar.ExceptWith(filtered);
        RenderRows();
    }

    private async void NewButton_Click(object sender, RoutedEventArgs e)
    {
        var result = FrmSizinTarifYeniOzellestirmeDialog.Show(Window.GetWindow(this), DilKodu);
        // A null result means the dialog was cancelled, and nothing is sent.
        if (result == null)
            return;

        await ApplyDialogResultAsync(result.Barkod, result.Result);
    }

    private async Task EditAsync(ClientIlacTarifOzellestirmeListeItemResponse item)
    {
        try
        {
            // Fetches the full customisation by barcode instead of using the list row, whose
            // fields alone are not passed to the dialog.
            var response = await AppContext.Current.Api.GetClientIlacTarifOzellestirmeAsync(
                new ClientIlacTarifOzellestirmeGetRequest
                {
                    IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                    Barkod = item.Barkod,
                });
            if (!response.Success || response.Data == null)
            {
                AppNotificationService.ShowWarning(this, Baslik, response.Message ?? "Tarif yüklenemedi.");
                return;
            }

            // When no stored record exists the dialog opens on the default state rather than
            // failing.
            var state = response.Data.HasKayit
                ? TarifOzellestirmeApiMapper.ToState(response.Data)
                : TarifOzellestirmeState.CreateDefault();
            var owner = Window.GetWindow(this)!;
            // The current language prefix goes to the dialog with the drug name and the state.
            var result = FrmSizinTarifDuzenleOzellestirmeDialog.Show(owner, item.IlacAdi, state, DilKodu);
            if (result == null)
                return;

            await ApplyDialogResultAsync(item.Barkod, result);
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(this, Baslik, "Tarif yüklenemedi.",
                AppErrorDetail.FromException(ex, "FrmSizinTarifleriniz.Edit", "Tarif yüklenemedi."));
        }
    }

    /// <summary>
    /// Save stores the dialog's state; RestoreDefault removes the customisation so the default
    /// text applies again.
    /// </summary>
    private async Task ApplyDialogResultAsync(string barkod, TarifOzellestirmeDialogResult result)
    {
        try
        {
            var istemciAnahtar = AppContext.Current.IstemciAnahtar;
            // TarifOzellestirmeApiMapper chooses the server call from the result's action, so Save
            // and RestoreDefault share this one path.
            var response = await TarifOzellestirmeApiMapper.SendDialogResultAsync(istemciAnahtar, barkod, result);
            if (!response.Success)
            {
                AppNotificationService.ShowWarning(this, Baslik, response.Message ?? "Tarif kaydedilemedi.");
                return;
            }

            AppNotificationService.ShowSuccess(this, Baslik, result.Action == TarifOzellestirmeDialogAction.Save
                ? "Tarif kaydedildi."
                : "Varsayılan tarif geri getirildi.");
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(this, Baslik, "Tarif kaydedilemedi.",
                AppErrorDetail.FromException(ex, "FrmSizinTarifleriniz.Save", "Tarif kaydedilemedi."));
            // A failure returns before the reload, so the list keeps showing the rows as they were
            // before the attempt.
            return;
        }

        await ReloadAsync();
    }

    private async Task DeleteAsync(ClientIlacTarifOzellestirmeListeItemResponse item)
    {
        var message = $"{item.IlacAdi} için kaydedilen tarif silinsin mi?";
        if (!FrmConfirmDialog.ConfirmDelete(Window.GetWindow(this), Baslik, message))
            return;

        // A row delete is a RestoreDefault with a default state, the same outcome as restoring the
        // default from the edit dialog.
        await ApplyDialogResultAsync(item.Barkod, new TarifOzellestirmeDialogResult(
            TarifOzellestirmeDialogAction.RestoreDefault,
            TarifOzellestirmeState.CreateDefault()));
    }

    private async void BulkDeleteButton_Click(object sender, RoutedEventArgs e)
    {
        // A snapshot of the set, so the count in the question, the request and the success text
        // all agree.
        var barkodlar = _seciliBarkodlar.ToList();
        var message = $"Seçilen {barkodlar.Count} tarif silinsin mi?";
        // An empty selection returns before any confirmation is asked.
        if (barkodlar.Count == 0 || !FrmConfirmDialog.ConfirmDelete(Window.GetWindow(this), Baslik, message))
            return;

        try
        {
            // Sends every ticked barcode, including rows the current search hides.
            var response = await AppContext.Current.Api.BulkDeleteClientIlacTarifOzellestirmeAsync(
                new ClientIlacTarifOzellestirmeTopluSilRequest
                {
                    IstemciAnahtar = AppContext.Current.IstemciAnahtar,
                    Barkodlar = barkodlar,
                });
            if (!response.Success)
            {
                AppNotificationService.ShowWarning(this, Baslik, response.Message ?? "Tarifler silinemedi.");
                return;
            }

            // Ticks are cleared only on success; a warning or error leaves them, so the same
            // selection can be retried.
            _seciliBarkodlar.Clear();
            AppNotificationService.ShowSuccess(this, Baslik, $"{barkodlar.Count} tarif silindi.");
        }
        catch (Exception ex)
        {
            AppNotificationService.ShowError(this, Baslik, "Tarifler silinemedi.",
                AppErrorDetail.FromException(ex, "FrmSizinTarifleriniz.BulkDelete", "Tarifler silinemedi."));
            return;
        }

        await ReloadAsync();
    }
}
