/*
 * Modal notice for version updates, with three modes: mandatory, optional and failed. Each static
 * Show method builds a fresh window through Create and fills its texts, icon and banner with the
 * matching Configure step. It then blocks in ShowDialog and afterwards reads _confirmed, which
 * only the primary button sets to true. The mandatory and optional modes share the version and
 * description formatting, while the failure mode shows dashes and the given message instead.
 */
using System;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Forms
{
    public partial class FrmGuncellemeBildirimDialog : Window
    {
        /// <summary>
        /// Starts false on every new dialog, so closing the window any way other than the primary
        /// button makes ShowZorunlu and ShowOptional return false.
        /// </summary>
        private bool _confirmed;

        private FrmGuncellemeBildirimDialog()
        {
            InitializeComponent();
            OverlayDialogWindowHelper.Attach(this);
        }

        /// <summary>
        /// Returns true only after the primary button is pressed; this layout hides the secondary
        /// button and Escape falls through to the base handling, so any other close yields false.
        /// </summary>
        public static bool ShowZorunlu(Window? owner, string mevcutSurum, ClientGuncellemeKontrolResponse info)
        {
            var dialog = Create(owner);
            dialog.ConfigureZorunlu(mevcutSurum, info);
            dialog.ShowDialog();
            return dialog._confirmed;
        }

        /// <summary>
        /// Returns true for the primary button; the secondary button and Escape both return false.
        /// </summary>
        public static bool ShowOptional(Window? owner, string mevcutSurum, ClientGuncellemeKontrolResponse info)
        {
            var dialog = Create(owner);
            dialog.ConfigureOptional(mevcutSurum, info);
            dialog.ShowDialog();
            return dialog._confirmed;
        }

        /// <summary>
        /// No result is returned, since the failure notice only offers an acknowledgement button.
        /// </summary>
        public static void ShowHata(Window? owner, string message)
        {
            var dialog = Create(owner);
            dialog.ConfigureHata(message);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Each call makes a new window, so the error brushes that ConfigureHata puts on the banner
        /// never carry into a later mandatory or optional dialog. Without an owner the window is
        /// centred on the screen; with one, only Owner is set.
        /// </summary>
        private static FrmGuncellemeBildirimDialog Create(Window? owner)
        {
            var dialog = new FrmGuncellemeBildirimDialog();
            if (owner != null)
            {
                dialog.Owner = owner;
            }
            else
            {
                dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            return dialog;
        }

        /// <summary>
        /// Mandatory mode collapses the secondary button, which leaves the primary button as the
        /// only way to get true, and shows the banner saying the app will close.
        /// </summary>
        private void ConfigureZorunlu(string mevcutSurum, ClientGuncellemeKontrolResponse info)
        {
            ApplySurum(mevcutSurum, info);
            ApplyAciklama(info);
            SetIcon("#FFF7ED", "#D97706", "\uE895");
            TitleText.Text = "Zorunlu güncelleme";
            SubtitleText.Text = "Devam edebilmek için uygulamayı yeni sürüme güncellemeniz gerekiyor.";
            InfoBanner.Visibility = Visibility.Visible;
            InfoBannerText.Text =
                "Güncelleme uygulama içinde indirilecek ve kurulacak; bu uygulama kapanacaktır. " +
                "Lütfen indirme tamamlanana kadar bilgisayarınızı kapatmayın.";
            PrimaryButton.Text = "Güncellemeyi başlat";
            SecondaryButton.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Optional mode hides the banner and shows the secondary button, which is also what lets
        /// Escape act in OnKeyDown.
        /// </summary>
        private void ConfigureOptional(string mevcutSurum, ClientGuncellemeKontrolResponse info)
        {
            ApplySurum(mevcutSurum, info);
            ApplyAciklama(info);
            SetIcon("#EEF4FF", "#0048CE", "\uE895");
            TitleText.Text = "Yeni sürüm yayınlandı";
            SubtitleText.Text = "Güncellemeyi şimdi yükleyebilir veya bugün bir daha sorulmamasını seçebilirsiniz.";
            InfoBanner.Visibility = Visibility.Collapsed;
            PrimaryButton.Text = "Şimdi güncelle";
            SecondaryButton.Visibility = Visibility.Visible;
            SecondaryButton.Text = "Bugün sorma";
        }

        /// <summary>
        /// Failure mode skips ApplySurum and ApplyAciklama. Both version fields show a dash, and
        /// the message goes into the description block, which is hidden when the message is blank.
        /// Only this mode recolours the banner with the error brushes.
        /// </summary>
        private void ConfigureHata(string message)
        {
            MevcutSurumText.Text = "—";
            YeniSurumText.Text = "—";
            AciklamaText.Text = message;
            AciklamaText.Visibility = string.IsNullOrWhiteSpace(message)
                ? Visibility.Collapsed
                : Visibility.Visible;
            SetIcon("#FEF2F2", "#DC2626", "\uE783");
            TitleText.Text = "Güncelleme başlatılamadı";
            SubtitleText.Text = "İndirme veya kurulum sırasında bir hata oluştu.";
            InfoBanner.Visibility = Visibility.Visible;
            InfoBanner.Background = GuncellemeDialogTokens.ErrorBannerBackgroundBrush;
            InfoBanner.BorderBrush = GuncellemeDialogTokens.ErrorBannerBorderBrush;
            InfoBannerText.Foreground = GuncellemeDialogTokens.ErrorBannerForegroundBrush;
            InfoBannerText.Text =
                "API erişimini, firma atamasını ve paket dosyasını kontrol edin. " +
                "Güncelleme artık uygulama içinde çalışır.";
            PrimaryButton.Text = "Tamam";
            SecondaryButton.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Both versions pass through FormatSurum, so a blank value becomes a dash and a version
        /// without a prefix gets a leading v.
        /// </summary>
        private void ApplySurum(string mevcutSurum, ClientGuncellemeKontrolResponse info)
        {
            MevcutSurumText.Text = FormatSurum(mevcutSurum);
            YeniSurumText.Text = FormatSurum(info.YeniSurum);
        }

        private void ApplyAciklama(ClientGuncellemeKontrolResponse info)
        {
            // The short description wins, and the change log is used only when the description is
            // null or whitespace. Example: Aciklama "  " with DegisiklikGunlugu "Bug fixes\n"
            // shows "Bug fixes" after the Trim below.
            var aciklama = !string.IsNullOrWhiteSpace(info.Aciklama)
                ? info.Aciklama
                : info.DegisiklikGunlugu;

            // The text is cleared as well as collapsed, so no stale content stays in the block.
            if (string.IsNullOrWhiteSpace(aciklama))
            {
                AciklamaText.Visibility = Visibility.Collapsed;
                AciklamaText.Text = string.Empty;
                return;
            }

            AciklamaText.Text = aciklama!.Trim();
            AciklamaText.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Examples: " 2.4.1 " becomes "v2.4.1", "V3.0" is kept as it is, and null or whitespace
        /// gives a dash.
        /// </summary>
        private static string FormatSurum(string? surum)
        {
            if (string.IsNullOrWhiteSpace(surum))
                return "—";

            var trimmed = surum!.Trim();
            return trimmed.StartsWith('v') || trimmed.StartsWith('V')
                ? trimmed
                : $"v{trimmed}";
        }

        /// <summary>
        /// Colours are parsed from hex strings with ColorConverter, which throws on text it cannot
        /// parse, and the glyph string is shown as given.
        /// </summary>
        private void SetIcon(string bgHex, string fgHex, string glyph)
        {
            IconCircle.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(bgHex));
            IconGlyph.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(fgHex));
            IconGlyph.Text = glyph;
        }

        /// <summary>
        /// The Show methods return _confirmed, not DialogResult, and they read it after ShowDialog
        /// returns.
        /// </summary>
        private void PrimaryButton_Click(object sender, RoutedEventArgs e)
        {
            _confirmed = true;
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Reached both from the secondary button and from Escape in optional mode.
        /// </summary>
        private void SecondaryButton_Click(object sender, RoutedEventArgs e)
        {
            _confirmed = false;
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Escape acts as the secondary button only while that button is visible, which is optional
        /// mode. In the mandatory and failure modes the key goes to the base handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape && SecondaryButton.Visibility == Visibility.Visible)
            {
                SecondaryButton_Click(this, new RoutedEventArgs());
                e.Handled = true;
                return;
            }

            base.OnKeyDown(e);
        }
    }
}
