/*
 * The body of the "Emanet Ver" dialog: the prescription's drugs with a tick each (all ticked at
 * first), the choice between holding until a date and holding from a date, and the date typed as
 * dd.MM.yyyy (today at first). The dialog reads SelectedDrugs, IsUntilDateRule and DateText.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;
using SharpVectors.Converters;

namespace BRIVETIX.App.Components.Modals;

public partial class EmanetModalContent : UserControl
{
    private readonly List<(EmanetDrugItemModel Drug, CheckBox Check)> _rows = new();

    public EmanetModalContent()
    {
        InitializeComponent();
        DateInput.Text = DateTime.Today.ToString("dd.MM.yyyy", CultureInfo.GetCultureInfo("tr-TR"));
        SetRule(true);
    }

    public IReadOnlyList<EmanetDrugItemModel> SelectedDrugs =>
        _rows.Where(r => r.Check.IsChecked == true).Select(r => r.Drug).ToList();

    public string DateText => DateInput.Text;

    public bool IsUntilDateRule { get; private set; }

    public void SetDrugs(IEnumerable<EmanetDrugItemModel> drugs)
    {
        _rows.Clear();
        DrugListHost.Children.Clear();
        foreach (var drug in drugs)
        {
            var check = new CheckBox { IsChecked = true, VerticalAlignment = VerticalAlignment.Center };
            var avatar = new SvgViewbox { Width = EmanetModalTokens.DrugAvatarSize / 2, Height = EmanetModalTokens.DrugAvatarSize / 2 };
            var avatarHost = new Border
            {
                Width = EmanetModalTokens.DrugAvatarSize,
                Height = EmanetModalTokens.DrugAvatarSize,
                Margin = new Thickness(12, 0, 12, 0),
                CornerRadius = new CornerRadius(EmanetModalTokens.DrugAvatarSize / 2),
                Child = avatar
            };
            void Paint()
            {
                var on = check.IsChecked == true;
                avatar.Source = on ? EmanetModalIcons.DrugSelected : EmanetModalIcons.DrugUnselected;
                avatarHost.Background = on
                    ? EmanetModalTokens.DrugAvatarSelectedBackgroundBrush
                    : EmanetModalTokens.DrugAvatarUnselectedBackgroundBrush;
            }
            check.Checked += (_, _) => Paint();
            check.Unchecked += (_, _) => Paint();
            Paint();

            var texts = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
            texts.Children.Add(new TextBlock
            {
                Text = drug.Name,
                FontSize = EmanetModalTokens.DrugNameFontSize,
                FontWeight = FontWeights.SemiBold,
                Foreground = EmanetModalTokens.DrugNameForegroundBrush
            });
            texts.Children.Add(new TextBlock
            {
                Text = drug.Form,
                FontSize = EmanetModalTokens.DrugFormFontSize,
                Foreground = EmanetModalTokens.DrugFormForegroundBrush
            });

            var row = new DockPanel();
            row.Children.Add(check);
            row.Children.Add(avatarHost);
            row.Children.Add(texts);
            DrugListHost.Children.Add(new Border
            {
                Margin = new Thickness(0, 0, 0, EmanetModalTokens.DrugItemGap),
                Padding = EmanetModalTokens.DrugItemPadding,
                CornerRadius = EmanetModalTokens.DrugItemCornerRadiusValue,
                Background = EmanetModalTokens.DrugItemBackgroundBrush,
                Child = row
            });
            _rows.Add((drug, check));
        }
    }

    private void UntilRuleCard_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) => SetRule(true);

    private void FromRuleCard_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) => SetRule(false);

    private void SetRule(bool isUntilDate)
    {
        IsUntilDateRule = isUntilDate;
        PaintRuleCard(UntilRuleCard, UntilRadio, isUntilDate);
        PaintRuleCard(FromRuleCard, FromRadio, !isUntilDate);
    }

    private static void PaintRuleCard(Border card, System.Windows.Shapes.Ellipse radio, bool selected)
    {
        card.BorderThickness = new Thickness(selected ? 2 : 1);
        card.Padding = selected ? EmanetModalTokens.RuleCardSelectedPadding : EmanetModalTokens.RuleCardUnselectedPadding;
        card.BorderBrush = selected ? EmanetModalTokens.RuleCardSelectedBorderBrush : EmanetModalTokens.RuleCardUnselectedBorderBrush;
        radio.Width = radio.Height = selected ? EmanetModalTokens.RadioSelectedSize : EmanetModalTokens.RadioUnselectedSize;
        radio.Fill = selected ? EmanetModalTokens.RadioSelectedBackgroundBrush : Brushes.White;
        radio.Stroke = selected ? null : EmanetModalTokens.RadioUnselectedBorderBrush;
        radio.StrokeThickness = selected ? 0 : 2;
    }
}
