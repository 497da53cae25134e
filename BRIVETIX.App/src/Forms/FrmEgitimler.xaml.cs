/*
 * Loads training videos through EgitimVideoService, maps each item to a card model and fills two
 * grids: the first three cards go to PopulerVideolarGrid and the rest to EgitimVideolariGrid.
 * Clicking a card or the start button swaps ListHost for DetailHost. DetailHost's back,
 * related-video and complete events route back here. _cards is rebuilt from the service after
 * every server update, so both panels show the service's latest items, and _activeVideoNo ties the
 * complete action to the open video.
 */
using BRIVETIX.App.Components.Widgets;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BRIVETIX.App.Forms
{
    public partial class FrmEgitimler : UserControl
    {
        private readonly EgitimVideoService _service = new();
        private IReadOnlyList<Models.EgitimVideoCardModel> _cards = [];
        /// <summary>
        /// Set by OpenDetailAsync and cleared by ShowList; while null, CompleteActiveAsync returns
        /// without calling the server.
        /// </summary>
        private int? _activeVideoNo;

        public FrmEgitimler()
        {
            InitializeComponent();
            DetailHost.BackRequested += (_, _) => ShowList();
            // Related cards open through the same path as list cards, so they also get the status
            // update.
            DetailHost.RelatedVideoRequested += (_, card) => _ = OpenDetailAsync(card);
            DetailHost.CompleteRequested += (_, _) => _ = CompleteActiveAsync();
            // Loading waits until the control is in the tree; RefreshAsync lets a host reload on
            // demand.
            Loaded += async (_, _) => await LoadAsync();
        }

        public Task RefreshAsync() => LoadAsync();

        private async Task LoadAsync()
        {
            await _service.LoadAsync();
            RefreshCardsFromService();
            // The warning shows only when there is an error and no cards at all; an error that
            // leaves items in place is silent.
            if (!string.IsNullOrWhiteSpace(_service.LastError) && _cards.Count == 0)
                AppNotificationService.ShowWarning(this, "Eğitim videoları", _service.LastError);
        }

        private void RefreshCardsFromService()
        {
            // The mapper receives each item's position in the full service list, so the fourth
            // item gets index 3 even though it is the first card of the second grid.
            _cards = _service.Items.Select((item, index) => EgitimVideoUiMapper.ToCard(item, index)).ToList();
            // With 7 items, cards 0–2 fill the first grid and 3–6 the second; with three or fewer,
            // the second grid is left empty.
            PopulateGrid(PopulerVideolarGrid, _cards.Take(3));
            PopulateGrid(EgitimVideolariGrid, _cards.Skip(3));
        }

        private void PopulateGrid(UniformGrid grid, IEnumerable<Models.EgitimVideoCardModel> models)
        {
            grid.Children.Clear();
            var list = models.ToList();
            for (var i = 0; i < list.Count; i++)
            {
                var card = new EgitimVideoCard
                {
                    Margin = new Thickness(i % 3 == 0 ? 0 : 10, 0, i % 3 == 2 ? 0 : 10, 20)
                };
                card.Apply(list[i]);
                card.CardClicked += (_, model) => _ = OpenDetailAsync(model);
                grid.Children.Add(card);
            }
        }

        private void EgitimeBaslaButton_Click(object sender, RoutedEventArgs e)
        {
            // Picks the first card not marked Tamamlandi, falls back to the first card when all
            // are completed, and opens nothing when the list is empty.
            var first = _cards.FirstOrDefault(c => c.Status != Models.EgitimVideoStatus.Tamamlandi)
                ?? _cards.FirstOrDefault();
            if (first != null)
                _ = OpenDetailAsync(first);
        }

        private async Task OpenDetailAsync(Models.EgitimVideoCardModel card)
        {
            // The active number is set and the detail shown before the server call, so the view
            // switches at once and Complete targets this card while the update is pending.
            _activeVideoNo = card.No;
            var detail = EgitimVideoUiMapper.ToDetail(card, _cards);
            DetailHost.Apply(detail);
            SetPanelState(ListHost, false, false);
            SetPanelState(DetailHost, true, true);

            // Completed videos are not sent again, so opening one never changes its saved state.
            if (card.Status != Models.EgitimVideoStatus.Tamamlandi)
            {
                await _service.MarkIzlemeAsync(card.No, izlenmis: 1);
                RefreshCardsFromService();
                if (_activeVideoNo != card.No)
                    return;
                // Falls back to the clicked card if the refreshed list no longer holds it.
                var updated = _cards.FirstOrDefault(c => c.No == card.No) ?? card;
                DetailHost.Apply(EgitimVideoUiMapper.ToDetail(updated, _cards));
            }
        }

        private async Task CompleteActiveAsync()
        {
            if (_activeVideoNo is not { } no)
                return;

            var ok = await _service.MarkIzlemeAsync(no, izlenmis: 2, videoSure: 100);
            // On failure the cards are not rebuilt, so the detail keeps its old status and the
            // complete button stays visible.
            if (!ok)
            {
                AppNotificationService.ShowWarning(this, "Kayıt başarısız", "İzleme durumu kaydedilemedi. Bağlantıyı kontrol edin.");
                return;
            }

            RefreshCardsFromService();
            // If the video is gone from the refreshed list, the detail is left unchanged but the
            // success message still shows.
            var updated = _cards.FirstOrDefault(c => c.No == no);
            if (updated != null)
                DetailHost.Apply(EgitimVideoUiMapper.ToDetail(updated, _cards));
            AppNotificationService.ShowSuccess(this, "Tamamlandı", "Eğitim tamamlandı olarak kaydedildi.");
        }

        private void ShowList()
        {
            _activeVideoNo = null;
            // Rebuilding on return carries statuses changed in the detail view into the list
            // cards.
            RefreshCardsFromService();
            SetPanelState(DetailHost, false, false);
            SetPanelState(ListHost, true, true);
        }

        /// <summary>
        /// Hiding collapses at once with no animation. Showing either snaps to full opacity with no
        /// offset, or fades in over 220 ms while sliding from 18 px right to 0.
        /// </summary>
        private static void SetPanelState(UIElement panel, bool isActive, bool animate)
        {
            if (!isActive)
            {
                panel.Visibility = Visibility.Collapsed;
                return;
            }

            panel.Visibility = Visibility.Visible;
            if (!animate)
            {
                panel.Opacity = 1;
                panel.RenderTransform = Transform.Identity;
                return;
            }

            panel.Opacity = 0;
            // A new TranslateTransform is required because the slide targets RenderTransform.X
            // through a property path, which the identity transform from the other branch does not
            // have.
            panel.RenderTransform = new TranslateTransform(18, 0);
            var fade = new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(220))
            {
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
            };
            var slide = new DoubleAnimation(18, 0, TimeSpan.FromMilliseconds(220))
            {
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
            };
            var sb = new Storyboard();
            Storyboard.SetTarget(fade, panel);
            Storyboard.SetTargetProperty(fade, new PropertyPath(UIElement.OpacityProperty));
            Storyboard.SetTarget(slide, panel);
            Storyboard.SetTargetProperty(slide, new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.X)"));
            sb.Children.Add(fade);
            sb.Children.Add(slide);
            sb.Begin();
        }
    }
}
