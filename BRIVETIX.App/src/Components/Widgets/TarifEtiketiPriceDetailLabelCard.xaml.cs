/*
 * Shows a prescription's price detail either as a static body of editable text boxes or, when a
 * label design document is supplied, as a canvas render. Values come in through PriceDetail, where
 * amounts are formatted with tr-TR "N2". They go out through CaptureLivePriceDetail, which parses
 * the user's text in the same culture, so the round trip needs both sides to use TrCulture. Each
 * currency box is resized to fit its text whenever that text changes. The embedded toolbar's reset
 * clears the fields, and its chevron is re-raised as HideClick.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class TarifEtiketiPriceDetailLabelCard : UserControl
    {
        /// <summary>
        /// Only a non-null model is applied. Setting null leaves the previous values on screen.
        /// </summary>
        public static readonly DependencyProperty PriceDetailProperty = DependencyProperty.Register(
            nameof(PriceDetail), typeof(TarifEtiketiPriceDetailModel), typeof(TarifEtiketiPriceDetailLabelCard),
            new PropertyMetadata(null, OnPriceDetailChanged));

        /// <summary>
        /// tr-TR uses a comma as the decimal separator and a dot for grouping, so 1234.5m shows as
        /// "1.234,50".
        /// </summary>
        private static readonly CultureInfo TrCulture = CultureInfo.GetCultureInfo("tr-TR");
        /// <summary>
        /// Makes sure ConfigureAsCardDisplay runs once, on the first ApplyFiyatDesign call, whether
        /// or not a document is given.
        /// </summary>
        private bool _fiyatCanvasConfigured;

        public TarifEtiketiPriceDetailModel? PriceDetail
        {
            get => (TarifEtiketiPriceDetailModel?)GetValue(PriceDetailProperty);
            set => SetValue(PriceDetailProperty, value);
        }

        public event RoutedEventHandler? HideClick;

        public void ApplyPharmacyHeader(string headerText)
        {
            // A blank header is ignored and the current text stays. ApplyDetail, by contrast,
            // writes the model's header even when it is empty.
            if (string.IsNullOrWhiteSpace(headerText))
            {
                return;
            }

            PharmacyHeaderText.Text = headerText;
        }

        /// <summary>
        /// Etiket tasarımı varsa kart görünümü sadece canvas tabanlı render edilir.
        /// Tasarım yoksa statik kart gövdesi ve düzenlenebilir metin alanları aktif kalır.
        /// </summary>
        public void ApplyFiyatDesign(LabelDesignDocument? document, LabelDesignBindingContext context)
        {
            if (!_fiyatCanvasConfigured)
            {
                FiyatCanvasView.ConfigureAsCardDisplay();
                _fiyatCanvasConfigured = true;
            }

            // With no document the canvas host is collapsed and the static editable body is shown
            // again.
            if (document == null)
            {
                FiyatCanvasHost.Visibility = Visibility.Collapsed;
                StaticPriceBody.Visibility = Visibility.Visible;
                return;
            }

            // The canvas is given the result of LabelDesignJson.Clone, not the caller's document.
            // The binding context is set before the document is bound, and then the two surfaces
            // swap visibility.
            var renderCopy = LabelDesignJson.Clone(document);
            FiyatCanvasView.SetBindingContext(context);
            FiyatCanvasView.BindDocument(renderCopy);
            StaticPriceBody.Visibility = Visibility.Collapsed;
            FiyatCanvasHost.Visibility = Visibility.Visible;
        }

        public TarifEtiketiPriceDetailLabelCard()
        {
            InitializeComponent();
            // Reset goes straight to ResetFields. The chevron click is re-raised as HideClick with
            // this card as sender.
            Toolbar.ResetClick += (_, _) => ResetFields();
            Toolbar.ChevronClick += (_, e) => HideClick?.Invoke(this, e);
        }

        /// <summary>
        /// Üst ve alt zemini sarı ya da beyaz yapar.
        /// </summary>
        public void SetYellowGround(bool isYellow)
        {
            // The same brush goes to both the content and footer surfaces, so they always match.
            Brush ground = isYellow
                ? TarifEtiketiLabelTokens.UsageYellowBackgroundBrush
                : Brushes.White;
            ContentSurface.Background = ground;
            FooterSurface.Background = ground;
        }

        public void ApplyTextFlowDirection(bool isRtl)
        {
            // The card itself stays left-to-right whatever isRtl is. Header, date, amounts,
            // prescription number and toolbar are forced LTR, and only the patient name follows
            // isRtl, aligned left.
            FlowDirection = FlowDirection.LeftToRight;
            TarifEtiketiRtlTextHelper.ForceLtr(Toolbar);
            TarifEtiketiRtlTextHelper.ForceLtr(PharmacyHeaderText);
            TarifEtiketiRtlTextHelper.ForceLtr(TarihField);
            TarifEtiketiRtlTextHelper.ForceLtr(RecetePayMText);
            TarifEtiketiRtlTextHelper.ForceLtr(RecetePayEText);
            TarifEtiketiRtlTextHelper.ForceLtr(MustahzarUcretMText);
            TarifEtiketiRtlTextHelper.ForceLtr(MustahzarUcretEText);
            TarifEtiketiRtlTextHelper.ForceLtr(IlacFarkText);
            TarifEtiketiRtlTextHelper.ForceLtr(IlacKatkiMText);
            TarifEtiketiRtlTextHelper.ForceLtr(ToplamText);
            TarifEtiketiRtlTextHelper.ForceLtr(PrescriptionNumberText);
            TarifEtiketiRtlTextHelper.ApplyTextElement(PatientNameText, isRtl, TextAlignment.Left);
        }

        private static void OnPriceDetailChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TarifEtiketiPriceDetailLabelCard card && e.NewValue is TarifEtiketiPriceDetailModel detail)
            {
                card.ApplyDetail(detail);
            }
        }

        private void ApplyDetail(TarifEtiketiPriceDetailModel detail)
        {
            PharmacyHeaderText.Text = detail.PharmacyHeader;
            RecetePayMText.Text = FormatEditableAmount(detail.RecetePayM);
            RecetePayEText.Text = FormatEditableAmount(detail.RecetePayE);
            MustahzarUcretMText.Text = FormatEditableAmount(detail.MustahzarUcretM);
            MustahzarUcretEText.Text = FormatEditableAmount(detail.MustahzarUcretE);
            IlacFarkText.Text = FormatEditableAmount(detail.IlacFark);
            IlacKatkiMText.Text = FormatEditableAmount(detail.IlacKatkiM);
            ToplamText.Text = FormatEditableAmount(detail.Toplam);
            TarihField.DateText = detail.Tarih;
            PatientNameText.Text = detail.PatientName;
            PrescriptionNumberText.Text = detail.PrescriptionNumber;
            // Resizes every box, including those whose text did not change and so raised no
            // TextChanged.
            SizeCurrencyFields();
        }

        /// <summary>
        /// These getters trim the text and return an empty string, never null.
        /// </summary>
        public string GetPrescriptionNumber() => PrescriptionNumberText.Text?.Trim() ?? string.Empty;

        public string GetPatientName() => PatientNameText.Text?.Trim() ?? string.Empty;

        public string GetToplamText() => ToplamText.Text?.Trim() ?? string.Empty;

        private void ResetFields()
        {
            // "0,00" is what FormatEditableAmount gives for zero in tr-TR. The pharmacy header is
            // not reset, and the date becomes today as dd.MM.yyyy.
            RecetePayMText.Text = "0,00";
            RecetePayEText.Text = "0,00";
            MustahzarUcretMText.Text = "0,00";
            MustahzarUcretEText.Text = "0,00";
            IlacFarkText.Text = "0,00";
            IlacKatkiMText.Text = "0,00";
            ToplamText.Text = "0,00";
            PatientNameText.Text = string.Empty;
            PrescriptionNumberText.Text = string.Empty;
            TarihField.DateText = DateTime.Today.ToString("dd.MM.yyyy", TrCulture);
            SizeCurrencyFields();
        }

        private void CurrencyTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                SizeCurrencyTextBox(textBox);
            }
        }

        private void SizeCurrencyFields()
        {
            SizeCurrencyTextBox(RecetePayMText);
            SizeCurrencyTextBox(RecetePayEText);
            SizeCurrencyTextBox(MustahzarUcretMText);
            SizeCurrencyTextBox(MustahzarUcretEText);
            SizeCurrencyTextBox(IlacFarkText);
            SizeCurrencyTextBox(IlacKatkiMText);
            SizeCurrencyTextBox(ToplamText);
        }

        private static void SizeCurrencyTextBox(TextBox box)
        {
            // A blank box is measured as "0,00", so it keeps the width of a zero amount.
            string text = string.IsNullOrWhiteSpace(box.Text) ? "0,00" : box.Text;
            var dpi = VisualTreeHelper.GetDpi(box);
            // Falls back to 1 when the DPI reports a non-positive PixelsPerDip.
            double pixelsPerDip = dpi.PixelsPerDip <= 0 ? 1d : dpi.PixelsPerDip;
            var formatted = new FormattedText(
                text,
                TrCulture,
                FlowDirection.LeftToRight,
                new Typeface(box.FontFamily, box.FontStyle, box.FontWeight, box.FontStretch),
                box.FontSize,
                box.Foreground,
                pixelsPerDip);
            // Width is the measured width rounded up plus 2, with a floor of 36. A measured 28.3
            // gives 31 and is raised to 36, while 51.2 gives 54.
            box.Width = Math.Max(36d, Math.Ceiling(formatted.WidthIncludingTrailingWhitespace) + 2d);
        }

        private static string FormatEditableAmount(decimal value)
        {
            // N2 gives two decimals with grouping, for example 1234.5m becomes "1.234,50".
            return value.ToString("N2", TrCulture);
        }

        /// <summary>
        /// Önizleme/baskı öncesi UI kutularındaki sayıları modele yansıtır.
        /// </summary>
        public TarifEtiketiPriceDetailModel CaptureLivePriceDetail()
        {
            // Reads the current text of every field, so edits the model never saw are picked up. A
            // blank date falls back to today's date.
            return new TarifEtiketiPriceDetailModel
            {
                PharmacyHeader = PharmacyHeaderText.Text?.Trim() ?? string.Empty,
                PatientName = PatientNameText.Text?.Trim() ?? string.Empty,
                PrescriptionNumber = PrescriptionNumberText.Text?.Trim() ?? string.Empty,
                RecetePayM = ParseAmount(RecetePayMText.Text),
                RecetePayE = ParseAmount(RecetePayEText.Text),
                MustahzarUcretM = ParseAmount(MustahzarUcretMText.Text),
                MustahzarUcretE = ParseAmount(MustahzarUcretEText.Text),
                IlacFark = ParseAmount(IlacFarkText.Text),
                IlacKatkiM = ParseAmount(IlacKatkiMText.Text),
                Toplam = ParseAmount(ToplamText.Text),
                Tarih = string.IsNullOrWhiteSpace(TarihField.DateText)
                    ? DateTime.Today.ToString("dd.MM.yyyy", TrCulture)
                    : TarihField.DateText.Trim()
            };
        }

        private static decimal ParseAmount(string? text)
        {
            // Blank text and unparseable text such as "abc" both become 0 with no error.
            // NumberStyles.Number allows grouping, so "1.234,50" parses to 1234.50. In tr-TR the
            // dot is the group separator, so "12.5" parses as 125.
            if (string.IsNullOrWhiteSpace(text))
            {
                return 0m;
            }

            return decimal.TryParse(
                text.Trim(),
                NumberStyles.Number,
                TrCulture,
                out decimal value)
                ? value
                : 0m;
        }
    }
}
