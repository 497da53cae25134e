/*
 * The account page's province and district picker: a caption over an editable, type-to-search
 * drop-down of IlIlceLookupItem. Typing a name that matches an item selects it; text matching no
 * item leaves SelectedItem null while DisplayText keeps what was typed, which the page reports as
 * invalid. OuterBorder is the frame the page colours to mark an error.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Inputs;

public partial class LabeledSearchSelect : UserControl
{
    private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");

    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(LabeledSearchSelect),
            new PropertyMetadata(string.Empty, (d, e) => ((LabeledSearchSelect)d).LabelText.Text = e.NewValue as string ?? string.Empty));

    public LabeledSearchSelect()
    {
        InitializeComponent();
    }

    public event SelectionChangedEventHandler? SelectionChanged;

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public IlIlceLookupItem? SelectedItem => Combo.SelectedItem as IlIlceLookupItem;

    public string DisplayText => Combo.Text ?? string.Empty;

    /// <summary>
    /// Replaces the items and selects the one whose number is no, or failing that the one named
    /// ad (ignoring case, Turkish rules); with neither found the picker is left empty.
    /// </summary>
    public void SetItemsAndSelect(IEnumerable<IlIlceLookupItem> items, int? no = null, string? ad = null)
    {
        var list = items.ToList();
        Combo.ItemsSource = list;

        var match = no is > 0 ? list.FirstOrDefault(x => x.No == no.Value) : null;
        if (match is null && !string.IsNullOrWhiteSpace(ad))
            match = list.FirstOrDefault(x => string.Compare(x.Ad, ad.Trim(), TrCulture, CompareOptions.IgnoreCase) == 0);

        if (match is null)
        {
            ClearSelection();
            return;
        }

        Combo.SelectedItem = match;
    }

    public void ClearSelection()
    {
        Combo.SelectedIndex = -1;
        Combo.Text = string.Empty;
    }

    private void Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        SelectionChanged?.Invoke(this, e);
    }
}
