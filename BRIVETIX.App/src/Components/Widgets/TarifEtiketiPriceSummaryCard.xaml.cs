/*
 * SetSummary writes the total and date into one line. The amount is tr-TR "N2" after a ₺ sign, so
 * 1234.5 shows as "₺1.234,50", and the date is dd.MM.yyyy in invariant culture.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class TarifEtiketiPriceSummaryCard : UserControl
    {
        public TarifEtiketiPriceSummaryCard()
        {
            InitializeComponent();
        }

        public void SetSummary(decimal totalPrice, DateTime summaryDate)
        {
            string priceText = totalPrice.ToString("N2", CultureInfo.GetCultureInfo("tr-TR"));
            string dateText = summaryDate.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            SummaryText.Text = $"Toplam: ₺{priceText} • Tarih: {dateText}";
        }
    }
}
