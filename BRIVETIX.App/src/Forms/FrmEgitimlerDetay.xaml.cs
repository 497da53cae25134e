/*
 * Shows one training video's details and hosts its player. Apply fills the texts, learn items and
 * related cards, then stores the video id and asks NavigateYoutubeAsync to load it. The player
 * page is a generated HTML file in a temp folder, served to WebView2 through a virtual host
 * mapping, and matched requests to the video domains get a fixed Referer. Navigation runs only
 * while the control is loaded and visible, so OnLoaded and OnIsVisibleChanged retry with
 * _pendingVideoId. Because the WebView2 window draws over WPF content, UpdateWebViewAirspace shows
 * it only when VideoHost lies fully inside the scroll viewport, and shows VideoPlaceholder
 * otherwise.
 */
using BRIVETIX.App.Models;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using SharpVectors.Converters;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace BRIVETIX.App.Forms
{
    public partial class FrmEgitimlerDetay : UserControl
    {
        /// <summary>
        /// Becomes true once the core has been created and configured; later navigations reuse that
        /// core.
        /// </summary>
        private bool _webViewReady;
        /// <summary>
        /// Keeps the header handler and filters from being added twice to the same core.
        /// </summary>
        private bool _resourceFilterAttached;
        /// <summary>
        /// Holds the last id given to Apply so the video can load once the control is loaded and
        /// visible; it is never cleared here, so coming back into view reloads it.
        /// </summary>
        private string? _pendingVideoId;
        private string? _playerFolder;

        /// <summary>
        /// This control performs no navigation or saving itself; the parent handles these events.
        /// </summary>
        public event EventHandler? BackRequested;
        public event EventHandler? CompleteRequested;
        public event EventHandler<EgitimVideoCardModel>? RelatedVideoRequested;

        public FrmEgitimlerDetay()
        {
            InitializeComponent();
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
            IsVisibleChanged += OnIsVisibleChanged;
            // LayoutUpdated fires after every layout pass, so the player's visibility is checked
            // again whenever it could have moved.
            LayoutUpdated += (_, _) => UpdateWebViewAirspace();
        }

        private const string YoutubeVirtualHost = "brivetix-egitim.local";
        /// <summary>
        /// The Referer names the same virtual host that serves the player page, so the page origin
        /// and the header agree.
        /// </summary>
        private const string YoutubeReferer = "https://brivetix-egitim.local/";

        public void Apply(EgitimDetayModel model)
        {
            TitleText.Text = model.Title;
            DescriptionText.Text = model.Description;
            // Any status other than the two named ones is shown as Devam Ediyor.
            StatusText.Text = model.Status switch
            {
                EgitimVideoStatus.Tamamlandi => "Tamamlandı",
                EgitimVideoStatus.Izlenmedi => "İzlenmedi",
                _ => "Devam Ediyor"
            };
            // For completed videos the button is both hidden and disabled, so CompleteRequested
            // cannot be raised for them from here.
            TamamlaButton.Visibility = model.Status == EgitimVideoStatus.Tamamlandi ? Visibility.Collapsed : Visibility.Visible;
            TamamlaButton.IsEnabled = model.Status != EgitimVideoStatus.Tamamlandi;
            ModulText.Text = model.Modul;
            SureText.Text = model.Sure;
            SonIzlemeText.Text = model.SonIzleme;
            GuncellendiText.Text = model.Guncellendi;
            YazilimVersiyonuText.Text = model.YazilimVersiyonu;
            DokumanNoText.Text = model.DokumanNo;

            LearnItemsPanel.Children.Clear();
            for (var i = 0; i < model.LearnItems.Count; i++)
                LearnItemsPanel.Children.Add(CreateLearnItem(model.LearnItems[i], i == model.LearnItems.Count - 1));

            RelatedVideosGrid.Children.Clear();
            for (var i = 0; i < model.RelatedVideos.Count; i++)
            {
                var card = new BRIVETIX.App.Components.Widgets.EgitimVideoCard
                {
                    Margin = new Thickness(
                        i % 3 == 0 ? 0 : 10,
                        0,
                        i % 3 == 2 ? 0 : 10,
                        0)
                };
                card.Apply(model.RelatedVideos[i]);
                // Related cards raise RelatedVideoRequested for the parent instead of opening
                // anything here.
                card.CardClicked += (_, related) => RelatedVideoRequested?.Invoke(this, related);
                RelatedVideosGrid.Children.Add(card);
            }

            DetailScroll.ScrollToVerticalOffset(0);
            // The id is stored first because NavigateYoutubeAsync returns early while the control
            // is hidden. When OpenDetailAsync applies before showing the panel, OnIsVisibleChanged
            // loads the video. A second Apply for the same video navigates again and reloads the
            // player.
            _pendingVideoId = model.YoutubeVideoId;
            _ = NavigateYoutubeAsync(model.YoutubeVideoId);
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(_pendingVideoId))
                await NavigateYoutubeAsync(_pendingVideoId!);

            UpdateWebViewAirspace();
        }

        private void OnUnloaded(object? sender, RoutedEventArgs e)
        {
            StopYoutube();
        }

        /// <summary>
        /// Becoming hidden blanks the page so playback stops; becoming visible loads the pending
        /// video again.
        /// </summary>
        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                UpdateWebViewAirspace();
                if (!string.IsNullOrWhiteSpace(_pendingVideoId))
                    _ = NavigateYoutubeAsync(_pendingVideoId!);
            }
            else
            {
                StopYoutube();
            }
        }

        private void DetailScroll_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            UpdateWebViewAirspace();
        }

        private void VideoHost_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            const double radius = 12;
            // The clip geometry holds fixed sizes, so it is rebuilt with the 12 px corner radius
            // on every resize.
            VideoHost.Clip = new RectangleGeometry(
                new Rect(0, 0, VideoHost.ActualWidth, VideoHost.ActualHeight),
                radius,
                radius);
            UpdateWebViewAirspace();
        }

        private void UpdateWebViewAirspace()
        {
            // With zero size, or outside the visual tree, there is nothing to place, so the player
            // stays hidden.
            if (!IsVisible || !IsLoaded || VideoHost.ActualWidth <= 0 || VideoHost.ActualHeight <= 0)
            {
                SetWebViewVisible(false);
                return;
            }

            try
            {
                // Bounds are taken in DetailScroll's coordinates, so 0 is the top of the viewport.
                // With a 600 px viewport, a host spanning 550–850 has Bottom 850 > 600.5 and is
                // hidden, though part of it shows.
                var bounds = VideoHost.TransformToAncestor(DetailScroll)
                    .TransformBounds(new Rect(0, 0, VideoHost.ActualWidth, VideoHost.ActualHeight));
                var viewport = new Rect(0, 0, DetailScroll.ViewportWidth, DetailScroll.ViewportHeight);
                // The 0.5 px tolerance absorbs sub-pixel rounding at the viewport edges.
                var fullyVisible = bounds.Top >= -0.5 && bounds.Left >= -0.5
                    && bounds.Bottom <= viewport.Height + 0.5
                    && bounds.Right <= viewport.Width + 0.5;
                SetWebViewVisible(fullyVisible && viewport.IntersectsWith(bounds));
            }
            catch
            {
                // TransformToAncestor throws when VideoHost is not a descendant of DetailScroll;
                // the player is hidden in that case.
                SetWebViewVisible(false);
            }
        }

        private void SetWebViewVisible(bool visible)
        {
            // Hidden keeps the WebView's layout slot, so VideoHost's size does not change while
            // the placeholder covers it.
            YoutubeWebView.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
            VideoPlaceholder.Visibility = visible ? Visibility.Collapsed : Visibility.Visible;
        }

        private void StopYoutube()
        {
            try
            {
                SetWebViewVisible(false);
                // Navigating to about:blank unloads the player page and ends playback; before the
                // core exists there is nothing to stop.
                if (_webViewReady)
                    YoutubeWebView.CoreWebView2?.Navigate("about:blank");
            }
            catch
            {
            }
        }

        private async Task NavigateYoutubeAsync(string videoId)
        {
            if (string.IsNullOrWhiteSpace(videoId) || !IsLoaded || !IsVisible)
                return;

            try
            {
                // The core is created and configured only on the first navigation that reaches
                // this point. Context menus and dev tools are turned off, and the header handler
                // is attached once.
                if (!_webViewReady)
                {
                    await YoutubeWebView.EnsureCoreWebView2Async();
                    YoutubeWebView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                    YoutubeWebView.CoreWebView2.Settings.AreDevToolsEnabled = false;
                    AttachRefererFix(YoutubeWebView.CoreWebView2);
                    _webViewReady = true;
                }

                // The HTML file is rewritten and the folder mapping set again on every call, so
                // the same index.html address always carries the latest id.
                _playerFolder = EnsurePlayerHtml(videoId!);
                YoutubeWebView.CoreWebView2.SetVirtualHostNameToFolderMapping(
                    YoutubeVirtualHost,
                    _playerFolder,
                    CoreWebView2HostResourceAccessKind.Allow);
                YoutubeWebView.CoreWebView2.Navigate($"https://{YoutubeVirtualHost}/index.html");
                // Queued at Loaded priority so the check runs after the next layout pass, when
                // VideoHost's position is current.
                Dispatcher.BeginInvoke(new Action(UpdateWebViewAirspace), DispatcherPriority.Loaded);
            }
            catch
            {
                // Any failure while creating the core or navigating leaves the placeholder
                // showing.
                SetWebViewVisible(false);
            }
        }

        private void AttachRefererFix(CoreWebView2 core)
        {
            if (_resourceFilterAttached)
                return;

            // The filters limit WebResourceRequested to these domains in every resource context;
            // requests to other hosts are not touched.
            core.AddWebResourceRequestedFilter("*://*.youtube.com/*", CoreWebView2WebResourceContext.All);
            core.AddWebResourceRequestedFilter("*://*.youtube-nocookie.com/*", CoreWebView2WebResourceContext.All);
            core.AddWebResourceRequestedFilter("*://*.googlevideo.com/*", CoreWebView2WebResourceContext.All);
            core.AddWebResourceRequestedFilter("*://*.google.com/*", CoreWebView2WebResourceContext.All);
            core.AddWebResourceRequestedFilter("*://*.ytimg.com/*", CoreWebView2WebResourceContext.All);

            core.WebResourceRequested += (_, e) =>
            {
                try
                {
                    // Every matched request gets the virtual-host Referer; a failure while setting
                    // a header leaves that request unchanged.
                    e.Request.Headers.SetHeader("Referer", YoutubeReferer);
                    e.Request.Headers.SetHeader("Referrer-Policy", "strict-origin-when-cross-origin");
                }
                catch
                {
                    // ignore
                }
            };

            _resourceFilterAttached = true;
        }

        private static string EnsurePlayerHtml(string videoId)
        {
            // One shared folder under the temp path, so every call overwrites the same index.html.
            var folder = Path.Combine(Path.GetTempPath(), "BRIVETIX.EgitimYoutubePlayer");
            Directory.CreateDirectory(folder);
            // Escaping keeps the id inside the iframe path; for example, an id containing '&'
            // becomes '%26' and cannot add query parameters.
            var escaped = Uri.EscapeDataString(videoId);
            // With the $$ raw string, single braces in the CSS stay literal and only {{escaped}}
            // is interpolated.
            var html = $$"""
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <meta name="referrer" content="strict-origin-when-cross-origin" />
  <style>
    html, body { margin: 0; padding: 0; width: 100%; height: 100%; background: #000; overflow: hidden; }
    iframe { border: 0; width: 100%; height: 100%; display: block; }
  </style>
</head>
<body>
  <iframe
    src="https://www.youtube-nocookie.com/embed/{{escaped}}?rel=0&modestbranding=1&playsinline=1"
    title="Egitim videosu"
    referrerpolicy="strict-origin-when-cross-origin"
    allow="accelerometer; autoplay; clipboard-write; encrypted-media; gyroscope; picture-in-picture; web-share"
    allowfullscreen></iframe>
</body>
</html>
""";
            File.WriteAllText(Path.Combine(folder, "index.html"), html);
            return folder;
        }

        /// <summary>
        /// Builds a check icon with wrapped text beside it; isLast drops the 16 px bottom spacing.
        /// </summary>
        private static UIElement CreateLearnItem(string text, bool isLast)
        {
            var panel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0, 0, 0, isLast ? 0 : 16)
            };

            panel.Children.Add(new SvgViewbox
            {
                Width = 16.667,
                Height = 16.667,
                Stretch = System.Windows.Media.Stretch.Uniform,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, 4, 0, 0),
                Source = Constants.EgitimlerDetailIcons.LearnCheck
            });
            panel.Children.Add(new TextBlock
            {
                Margin = new Thickness(12, 0, 0, 0),
                FontFamily = new System.Windows.Media.FontFamily("Inter"),
                FontSize = 16,
                FontWeight = FontWeights.Medium,
                Foreground = Constants.EgitimlerDetailTokens.LearnItemForegroundBrush,
                TextWrapping = TextWrapping.Wrap,
                Text = text,
                VerticalAlignment = VerticalAlignment.Top
            });
            return panel;
        }

        /// <summary>
        /// The back link and the see-all link both raise BackRequested, so both return to the full
        /// list.
        /// </summary>
        private void BackLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            => BackRequested?.Invoke(this, EventArgs.Empty);

        private void TumunuGor_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            => BackRequested?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Only raises the event; the parent saves the status and applies the updated model.
        /// </summary>
        private void TamamlaButton_Click(object sender, RoutedEventArgs e)
            => CompleteRequested?.Invoke(this, EventArgs.Empty);
    }
}
