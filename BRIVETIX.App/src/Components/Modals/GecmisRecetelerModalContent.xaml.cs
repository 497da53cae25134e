/*
 * Shows up to the recent prescriptions held in the local database as clickable rows and lets the
 * user filter them by patient name or e-prescription number. The constructor fills an in-memory
 * cache and picks a first selection. Once the control has loaded, every text change in either
 * input runs ApplyFilters. ApplyFilters queries the local service again, and if that query throws
 * it falls back to filtering the cache. Clicking a row selects it. Double-clicking a row selects
 * it and raises RowConfirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Components.Panels;
using BRIVETIX.App.Models;
using BRIVETIX.LocalData.Entities;
using BRIVETIX.LocalData.Services;

namespace BRIVETIX.App.Components.Modals;

public partial class GecmisRecetelerModalContent : UserControl
{
    /// <summary>
    /// Unfiltered snapshot taken by ReloadFromLocalDb. ApplyFilters reads it only when no filter
    /// qualifies or when the filtered query throws.
    /// </summary>
    private readonly List<GecmisReceteRowModel> _allRows = new();
    /// <summary>
    /// Rows are matched by LocalReceteNo rather than by reference, because every query builds new
    /// row model instances.
    /// </summary>
    private GecmisReceteRowModel? _selectedRow;
    /// <summary>
    /// Loaded can fire more than once for the same control, so this flag keeps the value-changed
    /// handlers from being added twice.
    /// </summary>
    private bool _filterHandlersAttached;

    public GecmisRecetelerModalContent()
    {
        InitializeComponent();
        ReloadFromLocalDb();
        // The filter handlers read AdSoyadInput and EReceteInput, so they are attached here and
        // then applied once to build the first visible list from the cache.
        Loaded += (_, _) =>
        {
            AttachFilterHandlers();
            ApplyFilters();
        };
        Unloaded += (_, _) => DetachFilterHandlers();
    }

    public GecmisReceteRowModel? SelectedRow => _selectedRow;

    public event EventHandler? RowConfirmed;

    /// <summary>
    /// Replaces the cache with the service's unfiltered result, mapping null names and numbers to
    /// empty strings so the later Contains calls never receive null.
    /// </summary>
    private void ReloadFromLocalDb()
    {
        _allRows.Clear();
        try
        {
            var svc = new LocalReceteService();
            var recent = svc.Sorgula(null, null, 50);
            
            foreach (var r in recent)
            {
                _allRows.Add(new GecmisReceteRowModel
                {
                    LocalReceteNo = r.No,
                    AdSoyad = r.SahipAdSoyad ?? string.Empty,
                    EReceteNo = r.EReceteNumara ?? string.Empty
                });
            }
        }
        catch
        {
            // swallow
        }
        // If the load threw or returned nothing, the selection becomes null.
        _selectedRow = _allRows.FirstOrDefault();
    }

    private void AttachFilterHandlers()
    {
        if (_filterHandlersAttached)
        {
            return;
        }

        _filterHandlersAttached = true;
        DependencyPropertyDescriptor
            .FromProperty(LabeledTextBox.TextProperty, typeof(LabeledTextBox))
            ?.AddValueChanged(AdSoyadInput, OnFilterTextChanged);
        DependencyPropertyDescriptor
            .FromProperty(LabeledTextBox.TextProperty, typeof(LabeledTextBox))
            ?.AddValueChanged(EReceteInput, OnFilterTextChanged);
    }

    private void DetachFilterHandlers()
    {
        if (!_filterHandlersAttached)
        {
            return;
        }

        _filterHandlersAttached = false;
        var descriptor = DependencyPropertyDescriptor
            .FromProperty(LabeledTextBox.TextProperty, typeof(LabeledTextBox));
        descriptor?.RemoveValueChanged(AdSoyadInput, OnFilterTextChanged);
        descriptor?.RemoveValueChanged(EReceteInput, OnFilterTextChanged);
    }

    private void OnFilterTextChanged(object? sender, EventArgs e) => ApplyFilters();

    private void ApplyFilters()
    {
        // Trims the text, and text equal to the placeholder counts as empty. For example, "  Ali "
        // becomes "Ali".
        string adSoyadFilter = NormalizeFilter(AdSoyadInput.Text, AdSoyadInput.Placeholder);
        string eReceteFilter = NormalizeFilter(EReceteInput.Text, EReceteInput.Placeholder);

        // A criterion counts only from 3 characters on. "Al" is ignored, while "Ali" is searched.
        bool hasAdqSoyadFilter = adSoyadFilter.Length >= 3;
        bool hasEReceteFilter = eReceteFilter.Length >= 3;

        if (hasAdqSoyadFilter || hasEReceteFilter)
        {
            try
            {
                var svc = new LocalReceteService();
                // Each criterion that is too short is passed as null, so only the qualifying
                // criteria narrow the query.
                var queryResult = svc.Sorgula(
                    hasAdqSoyadFilter ? adSoyadFilter : null,
                    hasEReceteFilter ? eReceteFilter : null,
                    50
                );

                var queriedRows = queryResult.Select(r => new GecmisReceteRowModel
                {
                    LocalReceteNo = r.No,
                    AdSoyad = r.SahipAdSoyad ?? string.Empty,
                    EReceteNo = r.EReceteNumara ?? string.Empty
                }).ToList();

                RebuildRows(queriedRows);
                // A filter is always active on this path, so an empty result always swaps the list
                // for the empty state.
                bool anySqlEmpty = queriedRows.Count == 0;
                SearchEmptyState.Visibility = anySqlEmpty ? Visibility.Visible : Visibility.Collapsed;
                ResultsScroll.Visibility = anySqlEmpty ? Visibility.Collapsed : Visibility.Visible;

                // The previous selection is kept while its LocalReceteNo is still among the
                // results. Otherwise it moves to the first result, or to null when there are none.
                if (_selectedRow != null && queriedRows.All(r => r.LocalReceteNo != _selectedRow.LocalReceteNo))
                {
                    _selectedRow = queriedRows.Count > 0 ? queriedRows[0] : null;
                    SyncSelectionVisuals();
                }
                return;
            }
            catch
            {
                // degrade to in-memory filtering on query failure
            }
        }

        // This path also runs when neither filter qualifies. With no Where applied, it returns
        // every cached row.
        IEnumerable<GecmisReceteRowModel> query = _allRows;
        if (hasAdqSoyadFilter)
        {
            query = query.Where(r => r.AdSoyad.Contains(adSoyadFilter, StringComparison.CurrentCultureIgnoreCase));
        }

        if (hasEReceteFilter)
        {
            query = query.Where(r => r.EReceteNo.Contains(eReceteFilter, StringComparison.CurrentCultureIgnoreCase));
        }

        var filteredRows = query.ToList();
        bool anyFilterActive = hasAdqSoyadFilter || hasEReceteFilter;
        RebuildRows(filteredRows);

        // With no active filter, an empty list stays visible instead of showing the empty state.
        bool isSearchEmpty = anyFilterActive && filteredRows.Count == 0;
        SearchEmptyState.Visibility = isSearchEmpty ? Visibility.Visible : Visibility.Collapsed;
        ResultsScroll.Visibility = isSearchEmpty ? Visibility.Collapsed : Visibility.Visible;

        if (_selectedRow != null && filteredRows.All(r => r.LocalReceteNo != _selectedRow.LocalReceteNo))
        {
            _selectedRow = filteredRows.Count > 0 ? filteredRows[0] : null;
            SyncSelectionVisuals();
        }
    }

    /// <summary>
    /// Discards all row controls and recreates one per model, marking the row whose LocalReceteNo
    /// matches the current selection.
    /// </summary>
    private void RebuildRows(IReadOnlyList<GecmisReceteRowModel> rows)
    {
        RowsHost.Children.Clear();
        foreach (GecmisReceteRowModel row in rows)
        {
            var control = new GecmisReceteTableRow
            {
                RowModel = row,
                IsRowSelected = _selectedRow != null && row.LocalReceteNo == _selectedRow.LocalReceteNo
            };
            control.RowClick += RowControl_RowClick;
            control.RowDoubleClick += RowControl_RowDoubleClick;
            RowsHost.Children.Add(control);
        }

        // With no selection yet, the first row is selected. Otherwise the highlight is resynced
        // across the new controls.
        if (_selectedRow == null && rows.Count > 0)
        {
            SelectRow(rows[0]);
        }
        else
        {
            SyncSelectionVisuals();
        }
    }

    private void RowControl_RowClick(object sender, RoutedEventArgs e)
    {
        if (sender is GecmisReceteTableRow row && row.RowModel != null)
        {
            SelectRow(row.RowModel);
        }
    }

    private void RowControl_RowDoubleClick(object sender, RoutedEventArgs e)
    {
        if (sender is GecmisReceteTableRow row && row.RowModel != null)
        {
            SelectRow(row.RowModel);
            // The row is selected first, so a RowConfirmed handler reading SelectedRow gets the
            // row that was double-clicked.
            RowConfirmed?.Invoke(this, EventArgs.Empty);
        }
    }

    private void SelectRow(GecmisReceteRowModel row)
    {
        _selectedRow = row;
        SyncSelectionVisuals();
    }

    private void SyncSelectionVisuals()
    {
        foreach (GecmisReceteTableRow row in RowsHost.Children.OfType<GecmisReceteTableRow>())
        {
            row.IsRowSelected = _selectedRow != null && row.RowModel != null && row.RowModel.LocalReceteNo == _selectedRow.LocalReceteNo;
        }
    }

    /// <summary>
    /// Each Text assignment already runs ApplyFilters through the value-changed handlers. The final
    /// call repeats it against the freshly reloaded cache.
    /// </summary>
    private void SearchEmptyState_ResetClick(object sender, RoutedEventArgs e)
    {
        AdSoyadInput.Text = string.Empty;
        EReceteInput.Text = string.Empty;
        ReloadFromLocalDb();
        ApplyFilters();
    }

    private static string NormalizeFilter(string? text, string placeholder)
    {
        string trimmed = text?.Trim() ?? string.Empty;
        return string.Equals(trimmed, placeholder, StringComparison.Ordinal)
            ? string.Empty
            : trimmed;
    }
}
