/*
 * The prescription label screen's toolbar. Its buttons are re-raised as the toolbar's own click
 * events, and its template picker is a LabelTemplateDropdown whose bind, set and selection API the
 * toolbar passes through. The toolbar also keeps three toggles the page reads and sets: elderly
 * mode, the yellow label ground and side-by-side labels, each drawn on its button. Serbest mode
 * hides the buttons that only apply to prescription labels.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets;

public partial class TarifEtiketiTopToolbar : UserControl
{
    public TarifEtiketiTopToolbar()
    {
        InitializeComponent();
        RecetelerIcon.Source = Icon(TarifEtiketiPageTokens.IconReceteler);
        EmanetVerIcon.Source = Icon(TarifEtiketiPageTokens.IconEmanetVer);
        SerbestEtiketIcon.Source = Icon(TarifEtiketiPageTokens.IconSerbestEtiket);
        TemizleIcon.Source = Icon(TarifEtiketiPageTokens.IconTemizle);
        // The dropdown's events are re-raised with the toolbar as sender, so the page subscribes
        // here and never reaches into TemplateDropdown.
        TemplateDropdown.TemplateSelected += (_, template) => TemplateSelected?.Invoke(this, template);
        TemplateDropdown.TripleTemplateSelectionChanged += (_, e) => TripleTemplateSelectionChanged?.Invoke(this, e);

        // These three calls set the Is* properties and draw the matching button brushes, icons and
        // tooltips, so both agree from the first render; without them IsYellowLabelGround would
        // read false while the highlighter button had no state drawn by code.
        SetElderlyMode(false);
        SetYellowLabelGround(true);
        SetLabelLayoutMode(false);
    }

    /// <summary>
    /// A button click only re-raises its RoutedEventArgs with the toolbar as sender; none of the
    /// toggle clicks changes IsElderlyMode, IsYellowLabelGround or IsLabelsSideBySide, which move
    /// only when the page calls the matching Set method.
    /// </summary>
    public event RoutedEventHandler? RecetelerClick;
    public event RoutedEventHandler? EmanetVerClick;
    public event RoutedEventHandler? SerbestEtiketClick;
    public event RoutedEventHandler? LabelLayoutToggleClick;
    public event RoutedEventHandler? FontSizeClick;
    public event RoutedEventHandler? HighlighterClick;
    public event RoutedEventHandler? TemizleClick;
    public event RoutedEventHandler? YazdirClick;
    public event EventHandler<LabelDesignSelectableTemplate>? TemplateSelected;
    public event EventHandler<LabelTripleTemplateSelectionEventArgs>? TripleTemplateSelectionChanged;

    /// <summary>
    /// Written only by SetElderlyMode, so the property and the font-size button's look change
    /// together.
    /// </summary>
    public bool IsElderlyMode { get; private set; }

    public bool IsYellowLabelGround { get; private set; }

    public bool IsLabelsSideBySide { get; private set; }

    /// <summary>
    /// Flat binding: the list and the active id go straight to the dropdown, which decides what an
    /// unknown or null id selects.
    /// </summary>
    public void BindTemplates(IReadOnlyList<LabelDesignSelectableTemplate> templates, string? activeId) =>
        TemplateDropdown.BindTemplates(templates, activeId);

    /// <summary>
    /// Grouped binding for the tarif, U.V.H and price designs; the serbest group and its active id
    /// are optional and pass through as null when omitted.
    /// </summary>
    public void BindGroupedTemplates(
        IReadOnlyList<LabelDesignSelectableTemplate> tarif,
        IReadOnlyList<LabelDesignSelectableTemplate> uvh,
        IReadOnlyList<LabelDesignSelectableTemplate> fiyat,
        string? aktifTarifId,
        string? aktifUvhId,
        string? aktifFiyatId,
        IReadOnlyList<LabelDesignSelectableTemplate>? serbest = null,
        string? aktifSerbestId = null) =>
        TemplateDropdown.BindGroupedTemplates(tarif, uvh, fiyat, aktifTarifId, aktifUvhId, aktifFiyatId, serbest, aktifSerbestId);

    public void SetActiveTemplateId(string? id) => TemplateDropdown.SetActiveTemplateId(id);

    public void SetActiveTripleIds(string? tarifId, string? uvhId, string? fiyatId, string? serbestId = null) =>
        TemplateDropdown.SetActiveTripleIds(tarifId, uvhId, fiyatId, serbestId);

    /// <summary>
    /// The tooltip names the click's effect: with elderly mode on it offers turning it off, and
    /// with it off it offers turning it on.
    /// </summary>
    public void SetElderlyMode(bool elderly)
    {
        IsElderlyMode = elderly;
        FontSizeButton.Background = elderly ? TarifEtiketiPageTokens.ElderlyModeActiveBackgroundBrush : Brushes.White;
        FontSizeButton.BorderBrush = elderly ? TarifEtiketiPageTokens.ElderlyModeActiveBorderBrush : TarifEtiketiPageTokens.FormatButtonBorderBrush;
        FontSizeButton.Foreground = elderly ? TarifEtiketiPageTokens.ElderlyModeActiveForegroundBrush : TarifEtiketiPageTokens.FormatButtonForegroundBrush;
        FontSizeButton.ToolTip = elderly ? TarifEtiketiPageTokens.ToolTipYasliModunuKapat : TarifEtiketiPageTokens.ToolTipYasliModunuAc;
    }

    public void SetYellowLabelGround(bool yellow)
    {
        IsYellowLabelGround = yellow;
        HighlighterButton.Background = yellow ? TarifEtiketiPageTokens.HighlighterBackgroundBrush : TarifEtiketiPageTokens.HighlighterMutedBackgroundBrush;
        HighlighterButton.BorderBrush = yellow ? TarifEtiketiPageTokens.HighlighterBorderBrush : TarifEtiketiPageTokens.HighlighterMutedBorderBrush;
        HighlighterIcon.Source = Icon(yellow ? TarifEtiketiPageTokens.IconFosforluKalem : TarifEtiketiPageTokens.IconFosforluKalemWhite);
        // The tooltip names what a click does: from yellow it turns the labels white, and back.
        HighlighterButton.ToolTip = yellow ? TarifEtiketiPageTokens.ToolTipBeyazZeminEtiket : TarifEtiketiPageTokens.ToolTipSariZeminEtiket;
    }

    /// <summary>
    /// Only the icon and tooltip change here; the page reads IsLabelsSideBySide to arrange the
    /// labels.
    /// </summary>
    public void SetLabelLayoutMode(bool sideBySide)
    {
        IsLabelsSideBySide = sideBySide;
        // The button offers the other layout.
        LabelLayoutIcon.Source = Icon(sideBySide ? TarifEtiketiPageTokens.IconEtiketleriAltAlta : TarifEtiketiPageTokens.IconEtiketleriYanYana);
        LabelLayoutButton.ToolTip = sideBySide ? TarifEtiketiPageTokens.ToolTipEtiketleriAltAlta : TarifEtiketiPageTokens.ToolTipEtiketleriYanYana;
    }

    /// <summary>
    /// Hides the five prescription-only buttons; the Serbest etiket, Temizle and Yazdir buttons and
    /// the template dropdown keep their visibility, and the toggle properties keep their values, so
    /// leaving serbest mode shows the buttons in their last drawn state.
    /// </summary>
    public void SetSerbestMode(bool isSerbest)
    {
        var tarifOnly = isSerbest ? Visibility.Collapsed : Visibility.Visible;
        RecetelerButton.Visibility = tarifOnly;
        EmanetVerButton.Visibility = tarifOnly;
        LabelLayoutButton.Visibility = tarifOnly;
        FontSizeButton.Visibility = tarifOnly;
        HighlighterButton.Visibility = tarifOnly;
    }

    /// <summary>
    /// Wraps a token path as a relative Uri; a new Uri is built on each call, including every
    /// highlighter or layout toggle.
    /// </summary>
    private static Uri Icon(string path) => new(path, UriKind.Relative);

    private void RecetelerButton_Click(object sender, RoutedEventArgs e) => RecetelerClick?.Invoke(this, e);

    private void EmanetVerButton_Click(object sender, RoutedEventArgs e) => EmanetVerClick?.Invoke(this, e);

    private void SerbestEtiketButton_Click(object sender, RoutedEventArgs e) => SerbestEtiketClick?.Invoke(this, e);

    private void LabelLayoutButton_Click(object sender, RoutedEventArgs e) => LabelLayoutToggleClick?.Invoke(this, e);

    private void FontSizeButton_Click(object sender, RoutedEventArgs e) => FontSizeClick?.Invoke(this, e);

    private void HighlighterButton_Click(object sender, RoutedEventArgs e) => HighlighterClick?.Invoke(this, e);

    private void TemizleButton_Click(object sender, RoutedEventArgs e) => TemizleClick?.Invoke(this, e);

    private void YazdirButton_Click(object sender, RoutedEventArgs e) => YazdirClick?.Invoke(this, e);
}
