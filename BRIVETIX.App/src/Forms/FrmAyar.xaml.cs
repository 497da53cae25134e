/*
 * Settings page that loads company (firma) and workstation (istemci) values through
 * UygulamaAyarService and hands them to FrmAyarUiBinder, which fills the controls. On save, the
 * binder reads the controls back and both sets go to the service in one call. The _isLoading and
 * _isSaving flags stop a save from starting while the Loaded-time load or another save is still
 * awaiting. After a full or partial save, the controls are refreshed and the settings are
 * re-applied to ReceteCapture and LanPrintRuntime without awaiting either. The page is also a
 * context side menu page, whose entries switch between four stacked panels.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App;
using BRIVETIX.App.Components.Navigation;
using BRIVETIX.App.Config;
using BRIVETIX.App.Services;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.App.Forms
{
    /// <summary>
    /// Ayarlar ekranı.
    ///
    /// UI oluşturma/okuma/yazma işlemleri <see cref="FrmAyarUiBinder"/> class'ına,
    /// API çağrıları ise <see cref="UygulamaAyarService"/> class'ına delege edilir.
    /// Bu class yalnızca koordinatörleştirme görevi görür.
    /// </summary>
    public partial class FrmAyar : UserControl, IContextSideMenuPage
    {
        /// <summary>
        /// Created once per page from this instance, after InitializeComponent has built the named
        /// controls.
        /// </summary>
        private readonly FrmAyarUiBinder _uiBinder;

        /// <summary>
        /// Set while SaveButton_Click is awaiting the service, so a second click in that time
        /// returns at once.
        /// </summary>
        private bool _isSaving;
        /// <summary>
        /// Set only around the load in the Loaded handler; while it is true, Save is refused.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// Read from AppContext.Current on every access rather than cached in a field.
        /// </summary>
        private UygulamaAyarService AyarService => AppContext.Current.Ayarlar;

        public FrmAyar()
        {
            InitializeComponent();
            _uiBinder = new FrmAyarUiBinder(this);
            Loaded += FrmAyar_OnLoaded;
            // Passing animate false skips ActivateTab's same-key early return, so the panel states
            // are really applied even though _activeTabKey already starts as "general".
            ActivateTab("general", false);
        }

        // ── Sayfa Yüklenme ────────────────────────────────────────────────────

        private async void FrmAyar_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Stays true through the await, and the finally block clears it even when loading
            // throws.
            _isLoading = true;
            try
            {
                await AyarService.LoadAsync();
                ApplyUiFromService();
            }
            catch (System.Exception ex)
            {
                // This is an async void event handler, so every failure is caught here and shown
                // as a warning instead of escaping to the dispatcher.
                var ayarErrorDetail = AppErrorDetail.FromException(ex, "FrmAyar.Load", "Ayarlar yuklenemedi.");
                AppNotificationService.ShowWarning(this, "Ayarlar", "Ayarlar yuklenemedi.", ayarErrorDetail);
            }
            finally
            {
                _isLoading = false;
            }
        }

        // ── Kaydet / İptal ────────────────────────────────────────────────────

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel throws away edits by reloading from the service and filling the controls
            // again; the task is not awaited, and ReloadAsync reports its own failures.
            _ = ReloadAsync();
        }

        private async void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Save is refused during another save, during the Loaded load, or before the service
            // has loaded; only the last case shows a message, and the other two return silently.
            if (_isSaving || _isLoading || !AyarService.IsLoaded)
            {
                if (!AyarService.IsLoaded)
                    AppNotificationService.ShowWarning(this, "Ayarlar", "Ayarlar henuz yuklenmedi, lutfen bekleyin.");

                return;
            }

            _isSaving = true;
            try
            {
                // Reads every control into the company and workstation item lists in one pass, so
                // both lists are saved together.
                var (firmaItems, istemciItems) = _uiBinder.CollectAllFromControls();
                var sonuc = await AyarService.SaveAllAsync(firmaItems, istemciItems);

                // There are three outcomes: full success, partial success and failure. In the
                // first two, the controls are refreshed from the service and the runtimes are
                // re-applied.
                if (sonuc.Basarili)
                {
                    AppNotificationService.ShowSuccess(this, "Ayarlar", "Firma ve istemci ayarlari kaydedildi.");
                    ApplyUiFromService();
                    // Fire-and-forget: ApplyLanPrintRuntimeAsync catches and reports its own
                    // errors, while the ReceteCapture task is simply discarded.
                    _ = AppContext.Current.ReceteCapture.ApplyFromAyarlarAsync();
                    _ = ApplyLanPrintRuntimeAsync();
                }
                else if (sonuc.KismiBasarili)
                {
                    ApplyUiFromService();
                    _ = AppContext.Current.ReceteCapture.ApplyFromAyarlarAsync();
                    _ = ApplyLanPrintRuntimeAsync();
                    var ayarErrorDetail = sonuc.ToErrorDetail();
                    AppNotificationService.ShowWarning(this, "Ayarlar", sonuc.KismiBasariliMesaj ?? "Bazi ayarlar kaydedilemedi.", ayarErrorDetail);
                }
                else
                {
                    // On full failure the controls are not refreshed, so the values the user typed
                    // stay on screen.
                    var ayarErrorDetail = sonuc.ToErrorDetail();
                    AppNotificationService.ShowWarning(this, "Ayarlar", "Ayarlar kaydedilirken hata olustu.", ayarErrorDetail);
                }
            }
            catch (System.Exception ex)
            {
                var ayarErrorDetail = AppErrorDetail.FromException(ex, "FrmAyar.Save", "Kaydetme hatasi.");
                AppNotificationService.ShowError(this, "Ayarlar", "Kaydetme hatasi.", ayarErrorDetail);
            }
            finally
            {
                // Always cleared, even after an exception, so the button works again.
                _isSaving = false;
            }
        }

        /// <summary>
        /// Same load-and-apply steps as the Loaded handler. Returning a Task lets the caller
        /// discard it, and failures become a warning instead of faulting the task.
        /// </summary>
        private async System.Threading.Tasks.Task ReloadAsync()
        {
            try
            {
                await AyarService.LoadAsync();
                ApplyUiFromService();
            }
            catch (System.Exception ex)
            {
                var ayarErrorDetail = AppErrorDetail.FromException(ex, "FrmAyar.Load", "Ayarlar yuklenemedi.");
                AppNotificationService.ShowWarning(this, "Ayarlar", "Ayarlar yuklenemedi.", ayarErrorDetail);
            }
        }

        private void ApplyUiFromService()
        {
            // Passes both value sets to the binder, which writes them into the panels' controls.
            _uiBinder.Apply(AyarService.FirmaValues, AyarService.IstemciValues);
        }

        // ── Sekme Yönetimi ────────────────────────────────────────────────────

        private string _activeTabKey = "general";
        public string ContextMenuTitle => "AYARLAR";

        /// <summary>
        /// Builds a new list on each call. The "update" entry appears only when
        /// AppEnvironment.IsDevelopment is true, and every key must match a string that ActivateTab
        /// compares against.
        /// </summary>
        public IReadOnlyList<ContextSideMenuEntry> GetContextMenuEntries()
        {
            var entries = new List<ContextSideMenuEntry>
            {
                new()
                {
                    Key = "general",
                    Title = "Genel Ayarlar",
                    IconSource = "/Assets/Icons/Settings/general-settings.svg"
                },
                new()
                {
                    Key = "label",
                    Title = "Etiket Ayarları",
                    IconSource = "/Assets/Icons/Settings/label-settings.svg"
                },
                new()
                {
                    Key = "printer",
                    Title = "Yazıcı Ayarları",
                    IconSource = "/Assets/Icons/Settings/printer-settings.svg"
                }
            };

            if (AppEnvironment.IsDevelopment)
            {
                entries.Add(new ContextSideMenuEntry
                {
                    Key = "update",
                    Title = "Client Guncelleme",
                    IconSource = "/Assets/Icons/Settings/general-settings.svg"
                });
            }

            return entries;
        }

        /// <summary>
        /// Returns _activeTabKey, which ActivateTab sets only after it has switched the panels.
        /// </summary>
        public string? ActiveContextMenuKey => _activeTabKey;

        public void OnContextMenuItemSelected(string key) => ActivateTab(key);

        /// <summary>
        /// Compares each of the four panels with tabKey, so at most one is shown; an unknown key
        /// collapses all four and leaves the footer visible. When animate is true, selecting the
        /// tab that is already active does nothing, so the animation is not replayed.
        /// </summary>
        private void ActivateTab(string tabKey, bool animate = true)
        {
            if (_activeTabKey == tabKey && animate)
                return;

            SetPanelState(GeneralSettingsPanel, tabKey == "general", animate);
            SetPanelState(LabelSettingsPanel, tabKey == "label", animate);
            SetPanelState(PrinterSettingsPanel, tabKey == "printer", animate);
            SetPanelState(UpdateDevPanel, tabKey == "update", animate);
            // Save and cancel are hidden only on the "update" tab.
            FooterActionBar.Visibility = tabKey == "update" ? Visibility.Collapsed : Visibility.Visible;

            _activeTabKey = tabKey;
        }

        /// <summary>
        /// Collapses an inactive panel at once. The active panel either appears at full opacity
        /// with no offset, or starts transparent 18 px to the right and eases to opacity 1 and X 0
        /// over 220 ms.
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
                // Replaces any TranslateTransform left behind by an earlier animated show, so a
                // non-animated show has no offset.
                panel.RenderTransform = Transform.Identity;
                return;
            }

            panel.Opacity = 0;
            // A new TranslateTransform is assigned each time, so the slide's property path
            // (UIElement.RenderTransform).(TranslateTransform.X) has an X to target.
            panel.RenderTransform = new TranslateTransform(18, 0);

            var storyboard = new System.Windows.Media.Animation.Storyboard();

            var fade = new System.Windows.Media.Animation.DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromMilliseconds(220),
                EasingFunction = new System.Windows.Media.Animation.QuadraticEase
                {
                    EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut
                }
            };

            var slide = new System.Windows.Media.Animation.DoubleAnimation
            {
                From = 18,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(220),
                EasingFunction = new System.Windows.Media.Animation.QuadraticEase
                {
                    EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut
                }
            };

            System.Windows.Media.Animation.Storyboard.SetTarget(fade, panel);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(
                fade,
                new PropertyPath(OpacityProperty));

            System.Windows.Media.Animation.Storyboard.SetTarget(slide, panel);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(
                slide,
                new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.X)"));

            storyboard.Children.Add(fade);
            storyboard.Children.Add(slide);
            // Each activation starts its own storyboard, and both animations run together on the
            // same panel.
            storyboard.Begin();
        }
    /// <summary>
    /// Pushes the saved settings into LanPrintRuntime.Current. Because callers discard this task,
    /// any failure is caught here and shown as a printer warning that includes the exception
    /// message.
    /// </summary>
    private async System.Threading.Tasks.Task ApplyLanPrintRuntimeAsync()
        {
            try
            {
                await LanPrintRuntime.Current.ApplyFromAyarlarAsync(AyarService);
            }
            catch (System.Exception ex)
            {
                AppNotificationService.ShowWarning(
                    this,
                    "Yazıcı",
                    "LAN yazıcı bağlantısı güncellenemedi: " + ex.Message,
                    AppErrorDetail.FromException(ex, "FrmAyar.LanPrint"));
            }
        }
    }
}
