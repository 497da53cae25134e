/*
 * Shows a deferred delivery's state as a colored status badge with a deliver button, and a
 * timeline of past events below them. SetWaitingState and SetDeliveredState each set every badge
 * and button property, so they can follow each other in any order; the card starts in the waiting
 * state. SetHistory rebuilds the timeline from scratch, and pressing the button only raises
 * DeliverClick for the host to act on.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Widgets;

public partial class SonraTeslimDeliveryInfoCard : UserControl
{
    /// <summary>
    /// Raised with this card as sender and the button's routed arguments.
    /// </summary>
    public event RoutedEventHandler? DeliverClick;

    public SonraTeslimDeliveryInfoCard()
    {
        InitializeComponent();
        SetWaitingState();
    }

    public void SetWaitingState()
    {
        StatusBadge.Background = SonraTeslimTokens.StatusWaitingBackgroundBrush;
        StatusBadge.BorderBrush = SonraTeslimTokens.StatusWaitingBorderBrush;
        StatusDot.Fill = SonraTeslimTokens.StatusWaitingDotBrush;
        StatusText.Foreground = SonraTeslimTokens.StatusWaitingTextBrush;
        StatusText.Text = "Teslimat Bekliyor";
        DeliverButton.IsEnabled = true;
        DeliverButton.Background = SonraTeslimTokens.PrimaryBlueBrush;
        DeliverLabel.Text = "Teslim Et";
    }

    public void SetDeliveredState()
    {
        StatusBadge.Background = SonraTeslimTokens.StatusDeliveredBackgroundBrush;
        StatusBadge.BorderBrush = SonraTeslimTokens.StatusDeliveredBorderBrush;
        StatusDot.Fill = SonraTeslimTokens.StatusDeliveredDotBrush;
        StatusText.Foreground = SonraTeslimTokens.StatusDeliveredTextBrush;
        StatusText.Text = "Teslim Edildi";
        // Disabling the button stops DeliverClick until SetWaitingState enables it again.
        DeliverButton.IsEnabled = false;
        DeliverButton.Background = SonraTeslimTokens.DeliveredButtonBackgroundBrush;
        DeliverLabel.Text = "Teslim Edildi";
    }

    public void SetHistory(IEnumerable<SonraTeslimHistoryItemModel> items)
    {
        // Old rows are removed first, so each call replaces the timeline rather than appending; an
        // empty sequence leaves it blank.
        HistoryHost.Children.Clear();
        // Listing the items once gives the count needed to find the last row, which gets no bottom
        // margin.
        var materializedItems = items.ToList();
        for (var index = 0; index < materializedItems.Count; index++)
        {
            var item = materializedItems[index];
            var row = new Grid
            {
                Margin = new Thickness(0, 0, 0, index == materializedItems.Count - 1 ? 0 : 16)
            };

            // The entry marked IsLatest gets the primary blue dot and the others a muted one. The
            // -21 left margin pulls the 12-pixel dot into HistoryHost's 24-pixel left margin, so
            // the dots form a column left of the texts.
            var dot = new Ellipse
            {
                Width = 12,
                Height = 12,
                Stroke = Brushes.White,
                StrokeThickness = 2,
                Fill = item.IsLatest ? SonraTeslimTokens.PrimaryBlueBrush : SonraTeslimTokens.TimelineDotMutedBrush,
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(-21, 4, 0, 0)
            };

            var texts = new StackPanel();
            texts.Children.Add(new TextBlock
            {
                Text = item.Title,
                FontFamily = new FontFamily("Inter"),
                FontSize = 14,
                FontWeight = FontWeights.Medium,
                Foreground = SonraTeslimTokens.TitleBrush,
                Height = 20
            });
            texts.Children.Add(new TextBlock
            {
                Text = item.TimestampText,
                FontFamily = new FontFamily("Inter"),
                FontSize = 12,
                Foreground = SonraTeslimTokens.LabelBrush,
                Height = 16
            });

            row.Children.Add(dot);
            row.Children.Add(texts);
            HistoryHost.Children.Add(row);
        }
    }

    public void ClearHistory()
    {
        HistoryHost.Children.Clear();
    }

    private void DeliverButton_Click(object sender, RoutedEventArgs e)
    {
        // Forwards the original routed arguments; nothing happens if no handler is attached.
        DeliverClick?.Invoke(this, e);
    }
}
