/*
 * Holds the prescription's money totals, each read by Receteolustur from the page element with a
 * matching id. All start at 0, and a total that is missing or unparseable also stays 0.
 */
namespace BRIVETIX.Medula
{
    public class ReceteFiyat
    {
        public decimal ReceteKatkiPayiElden { get; set; }
        public decimal ReceteKatkiPayiMaastan { get; set; }
        public decimal MuayeneKatkiPayiElden { get; set; }
        public decimal MuayeneKatkiPayiMaastan { get; set; }
        public decimal EzcaneIndirimTutari { get; set; }
        public decimal EzcaneOdenmesiGerekenToplamTutar { get; set; }
        public decimal IlKatkiPayiMaastan { get; set; }
        public decimal FiyatFarki { get; set; }
        public decimal KdvYuzdeSekiz { get; set; }
        public decimal KdvYuzdeOnSekiz { get; set; }
        public decimal ToplamTutar { get; set; }
        public decimal OdenecekTutar { get; set; }
    }
}
