/*
 * Holds one drug line of a prescription. ReadIlacInfo fills it from a table row and stores Periyot
 * and Doz as joined text such as '1 500 mg'. Tutar and Fark default to 0, and
 * VerilecebilecegiTarih stays null unless a date is read.
 */
namespace BRIVETIX.Medula
{
    public class ReceteIlac
    {
        public decimal Tutar { get; set; }
        public decimal Fark { get; set; }
        public DateTime? VerilecebilecegiTarih { get; set; }
        public bool BarkodIslem { get; set; }
        public bool Secili { get; set; }
        public string Barkod { get; set; } = string.Empty;
        public string Adet { get; set; } = string.Empty;
        public string Periyot { get; set; } = string.Empty;
        public string Doz { get; set; } = string.Empty;
        public string Ad { get; set; } = string.Empty;
        public string Rapor { get; set; } = string.Empty;
        public string Mesaj { get; set; } = string.Empty;
        public string AdetPeriyotDoz { get; set; } = string.Empty;
        public string PeriyotTipi { get; set; } = string.Empty;
        public string DozMiktari { get; set; } = string.Empty;
        public string DozBirimi { get; set; } = string.Empty;
    }
}
