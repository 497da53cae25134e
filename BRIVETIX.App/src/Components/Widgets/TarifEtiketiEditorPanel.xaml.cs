/*
 * Combines a toolbar, an empty-state prompt and a label list into one panel, and keeps their
 * visibility and widths in line with whether any labels exist. Every public call that can add or
 * remove labels is passed to LabelListPanel and then copies its HasAnyLabels into the HasLabels
 * dependency property. The change callback of HasLabels toggles the prompt and the list, and
 * resizes the toolbar. The language choice is mirrored both ways between SelectedLanguageIndex and
 * the toolbar. Toolbar clicks, list events and size changes are raised again with this panel as
 * sender, and re-layout is left to subscribers of LayoutRefreshRequested.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiEditorPanel : UserControl
{
    /// <summary>
    /// When set, the toolbar and the empty-state prompt stay hidden whatever HasLabels holds, and
    /// the has-labels callback leaves the toolbar's sizing alone.
    /// </summary>
    private bool _isSerbestMode;

    /// <summary>
    /// Binds two-way by default, so a host binding receives choices made in the toolbar; the
    /// callback pushes changes made from outside down to the toolbar.
    /// </summary>
    public static readonly DependencyProperty SelectedLanguageIndexProperty =
        DependencyProperty.Register(
            nameof(SelectedLanguageIndex),
            typeof(int),
            typeof(TarifEtiketiEditorPanel),
            new FrameworkPropertyMetadata(
                0,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnSelectedLanguageIndexChanged));

    /// <summary>
    /// Written only from inside the panel. A WPF change callback runs only when the value actually
    /// differs, so visibility is resynchronised only on a real false/true switch.
    /// </summary>
    public static readonly DependencyProperty HasLabelsProperty =
        DependencyProperty.Register(
            nameof(HasLabels),
            typeof(bool),
            typeof(TarifEtiketiEditorPanel),
            new PropertyMetadata(false, OnHasLabelsChanged));

    public TarifEtiketiEditorPanel()
    {
        InitializeComponent();
        // Fixed toolbar width for the no-labels state; OnHasLabelsChanged restores the same 654
        // when the labels disappear.
        SubBar.Width = 654;
        SizeChanged += OnEditorPanelSizeChanged;
        // These list events are raised again with the panel as sender, so hosts need not subscribe
        // to LabelListPanel directly.
        LabelListPanel.TarifOzellestirmeChanged += (_, e) => TarifOzellestirmeChanged?.Invoke(this, e);
        LabelListPanel.SonraTeslimCheckedChanged += (_, e) => SonraTeslimCheckedChanged?.Invoke(this, e);
    }

    public event RoutedEventHandler? AddDrugClick;

    public event RoutedEventHandler? LanguageSelectionChanged;

    public event EventHandler? TarifOzellestirmeChanged;

    public event EventHandler? LabelsChanged;

    public event EventHandler<BRIVETIX.App.Models.SonraTeslimCheckboxEventArgs>? SonraTeslimCheckedChanged;

    public int SelectedLanguageIndex
    {
        get => (int)GetValue(SelectedLanguageIndexProperty);
        set => SetValue(SelectedLanguageIndexProperty, value);
    }

    public bool HasLabels
    {
        get => (bool)GetValue(HasLabelsProperty);
        private set => SetValue(HasLabelsProperty, value);
    }

    public void LoadPage(BRIVETIX.App.Models.TarifEtiketiLabelPageModel page)
    {
        LabelListPanel.LoadPage(page);
        HasLabels = LabelListPanel.HasAnyLabels;
    }

    public void ClearLabels()
    {
        LabelListPanel.ClearAll();
        HasLabels = false;
    }

    public bool HasFreeLabel => LabelListPanel.HasFreeLabel;

    public void EnsureFreeLabel()
    {
        LabelListPanel.EnsureFreeLabel();
        HasLabels = LabelListPanel.HasAnyLabels;
    }

    public void RemoveFreeLabels()
    {
        LabelListPanel.RemoveFreeLabels();
        HasLabels = LabelListPanel.HasAnyLabels;
    }

    public TarifEtiketiFreeLabelCard? GetPrimaryFreeLabelCard() =>
        LabelListPanel.GetPrimaryFreeLabelCard();

    public void ApplyDesignToFreeLabel(LabelDesignDocument document)
    {
        LabelListPanel.ApplyDesignToFreeLabel(document);
        HasLabels = LabelListPanel.HasAnyLabels;
    }

    public void ApplyDesignBindings(
        LabelDesignDocument document,
        BRIVETIX.App.Models.LabelDesignBindingContext? context = null)
    {
        LabelListPanel.ApplyDesignBindings(document, context);
        HasLabels = LabelListPanel.HasAnyLabels;
    }

    public void ApplyTripleTemplates(
        LabelDesignDocument tarifDoc,
        LabelDesignDocument uvhDoc,
        LabelDesignDocument fiyatDoc)
    {
        LabelListPanel.ApplyTripleTemplates(tarifDoc, uvhDoc, fiyatDoc);
        HasLabels = LabelListPanel.HasAnyLabels;
        // Called directly because if HasLabels keeps its old value its callback does not run, and
        // the prompt would not be re-evaluated.
        SyncEmptyDropZoneVisibility();
    }

    public void SetSerbestMode(bool isSerbest)
    {
        // The field must be set before SyncEmptyDropZoneVisibility, which reads it; HasLabels does
        // not change here, so its callback would not refresh the prompt.
        _isSerbestMode = isSerbest;
        SubBar.Visibility = isSerbest ? Visibility.Collapsed : Visibility.Visible;
        LabelListPanel.SetTarifCardsVisible(!isSerbest);
        SyncEmptyDropZoneVisibility();
    }

    public void SetLanguageSelectorEnabled(bool isEnabled)
    {
        SubBar.SetLanguageSelectorEnabled(isEnabled);
    }

    public void ApplyLabelTextRtl(bool isRtl)
    {
        // The list container itself always stays left-to-right, and the RTL flag is passed on
        // separately to the list's own ApplyLabelTextRtl.
        LabelListPanel.FlowDirection = System.Windows.FlowDirection.LeftToRight;
        LabelListPanel.ApplyLabelTextRtl(isRtl);
    }

    public System.Collections.Generic.IReadOnlyList<BRIVETIX.App.Models.EmanetDrugItemModel> GetEmanetDrugs() =>
        LabelListPanel.GetEmanetDrugs();

    public System.Collections.Generic.IReadOnlyList<BRIVETIX.App.Models.TarifEtiketiLabelModel> CaptureDrugSources() =>
        LabelListPanel.CaptureDrugSources();

    public System.Collections.Generic.IReadOnlyList<TarifEtiketiPrintCaptureItem> CapturePrintItems() =>
        LabelListPanel.CapturePrintItems();

    public BRIVETIX.App.Models.SonraTeslimTarifHandoffModel BuildSonraTeslimHandoff(string? focusedDrugKey) =>
        LabelListPanel.BuildSonraTeslimHandoff(focusedDrugKey);

    public void ApplySonraTeslimQuantities(
        System.Collections.Generic.IReadOnlyDictionary<string, int> quantitiesByDrugKey)
    {
        // Unlike the methods that add or remove labels, this and SetSonraTeslimChecked do not
        // recompute HasLabels.
        LabelListPanel.ApplySonraTeslimQuantities(quantitiesByDrugKey);
    }

    public void SetSonraTeslimChecked(string? drugKey, bool isChecked)
    {
        LabelListPanel.SetSonraTeslimChecked(drugKey, isChecked);
    }

    public void RefreshLabelListLayout(
        bool preferStacked,
        double? lockedCardWidth = null)
    {
        // Nothing is laid out while the list is collapsed; the next change of HasLabels to true
        // asks for a refresh.
        if (!HasLabels)
        {
            return;
        }

        // ActualWidth is 0 before the first layout pass, and 976 is then used as the available
        // width.
        double availableWidth = ActualWidth > 0
            ? ActualWidth
            : 976;
        LabelListPanel.ApplyLayout(availableWidth, preferStacked, lockedCardWidth);
        SyncSubBarToLabelLayout();
    }

    public void ApplyYellowGround(bool isYellow)
    {
        LabelListPanel.ApplyYellowGround(isYellow);
    }

    public double LabelCardWidth => LabelListPanel.CardWidth;

    public int LabelColumnCount => LabelListPanel.ColumnCount;

    private void SyncSubBarToLabelLayout()
    {
        if (!HasLabels)
        {
            return;
        }

        // Matches the toolbar to the cards' footprint so it lines up with the list; with no labels
        // the fixed width set in OnHasLabelsChanged applies instead.
        double width = LabelListPanel.ContentFootprintWidth;
        SubBar.Width = width;
        SubBar.MaxWidth = width;
        SubBar.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
    }

    private void OnEditorPanelSizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
    {
        // A resize only sends a notification; the panel never calls RefreshLabelListLayout on its
        // own.
        LayoutRefreshRequested?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler? LayoutRefreshRequested;

    private static void OnHasLabelsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TarifEtiketiEditorPanel panel)
        {
            return;
        }

        bool hasLabels = (bool)e.NewValue;
        // The prompt is recomputed first; it is hidden whenever labels exist or the mode flag is
        // set.
        panel.SyncEmptyDropZoneVisibility();
        panel.LabelListPanel.Visibility = hasLabels ? Visibility.Visible : Visibility.Collapsed;
        if (!panel._isSerbestMode)
        {
            panel.SubBar.HorizontalAlignment = hasLabels
                ? HorizontalAlignment.Center
                : HorizontalAlignment.Left;
            // NaN means auto width and lasts only briefly, because SyncSubBarToLabelLayout below
            // then pins Width and MaxWidth to the list footprint. Example: going from no labels to
            // labels with a 700-wide footprint gives a centred toolbar 700 wide; going back gives
            // a left-aligned toolbar 654 wide.
            panel.SubBar.Width = hasLabels ? double.NaN : 654;
            panel.SubBar.MaxWidth = hasLabels ? double.PositiveInfinity : 654;
        }

        panel.LabelListPanel.HorizontalAlignment = HorizontalAlignment.Center;

        if (hasLabels)
        {
            // In that mode the toolbar is collapsed, so its size is not adjusted.
            if (!panel._isSerbestMode)
            {
                panel.SyncSubBarToLabelLayout();
            }

            panel.LayoutRefreshRequested?.Invoke(panel, EventArgs.Empty);
        }
    }

    private void SyncEmptyDropZoneVisibility()
    {
        EmptyDropZone.Visibility =
            _isSerbestMode || HasLabels ? Visibility.Collapsed : Visibility.Visible;
    }

    private static void OnSelectedLanguageIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The inequality check stops a feedback loop: when the toolbar started the change,
        // SubBar_LanguageSelectionChanged writes this property while the toolbar already holds the
        // same value.
        if (d is TarifEtiketiEditorPanel panel && panel.SubBar.SelectedLanguageIndex != (int)e.NewValue)
        {
            panel.SubBar.SelectedLanguageIndex = (int)e.NewValue;
        }
    }

    private void SubBar_AddDrugClick(object sender, RoutedEventArgs e)
    {
        AddDrugClick?.Invoke(this, e);
    }

    private void SubBar_LanguageSelectionChanged(object sender, RoutedEventArgs e)
    {
        // The property is updated before the event is raised, so handlers read the new index.
        SelectedLanguageIndex = SubBar.SelectedLanguageIndex;
        LanguageSelectionChanged?.Invoke(this, e);
    }

    private void SubBar_ShowPriceLabelClick(object sender, RoutedEventArgs e)
    {
        LabelListPanel.ShowPriceDetail();
        // Showing the price detail changes what the list contains, so subscribers are asked to lay
        // it out again.
        LayoutRefreshRequested?.Invoke(this, EventArgs.Empty);
    }

    private void LabelListPanel_PriceDetailVisibilityChanged(object sender, RoutedEventArgs e)
    {
        SubBar.SetShowPriceLabelButtonVisible(LabelListPanel.CanShowPriceDetail);
        LayoutRefreshRequested?.Invoke(this, EventArgs.Empty);
    }

    private void LabelListPanel_LabelsChanged(object sender, RoutedEventArgs e)
    {
        // HasLabels is updated first, so visibility has already switched before subscribers re-lay
        // out or react to LabelsChanged.
        HasLabels = LabelListPanel.HasAnyLabels;
        LayoutRefreshRequested?.Invoke(this, EventArgs.Empty);
        LabelsChanged?.Invoke(this, EventArgs.Empty);
    }

    private void EmptyDropZone_Click(object sender, RoutedEventArgs e)
    {
        // The empty-state prompt raises the same AddDrugClick as the toolbar button, so hosts
        // handle both in the same way.
        AddDrugClick?.Invoke(this, e);
    }
}
