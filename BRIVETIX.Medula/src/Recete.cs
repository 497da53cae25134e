/*
 * Holds one parsed prescription as filled by Istemci.Receteolustur: header texts, two dates, two
 * flags, a price block, the drug list and the ICD-10 diagnoses. Every string starts empty, and the
 * constructor creates the collections and the price block, so a fresh instance has no null
 * members. Any field the page lacks simply keeps its default.
 */
using BRIVETIX.Medula;

namespace BRIVETIX.Medula
{
    public class Recete
    {
        public string EReceteNumara { get; set; } = string.Empty;
        public string ProtokolNumara { get; set; } = string.Empty;
        public string Turu { get; set; } = string.Empty;
        public string TcKimlik { get; set; } = string.Empty;
        public string SahipAdSoyad { get; set; } = string.Empty;
        public string DoktorAdSoyad { get; set; } = string.Empty;
        /// <summary>
        /// Both dates start at the moment the object is created. Receteolustur leaves them that way
        /// when the page date is empty or unreadable.
        /// </summary>
        public DateTime? Tarih { get; set; } = DateTime.Now;
        public DateTime? IlacTarihi { get; set; } = DateTime.Now;
        public string TeslimAlanTc { get; set; } = string.Empty;
        public string TeslimAlanAdSoyad { get; set; } = string.Empty;
        public string IlaclariTeslimAlan { get; set; } = string.Empty;
        public string ProvizyonTipi { get; set; } = string.Empty;
        public string TesisKodu { get; set; } = string.Empty;
        public string ReceteAltTuru { get; set; } = string.Empty;
        public string HastaTuru { get; set; } = string.Empty;
        public string DipTescNo { get; set; } = string.Empty;
        public string DoktorTipi { get; set; } = string.Empty;
        public string DrDipNo { get; set; } = string.Empty;
        public string Brans { get; set; } = string.Empty;
        public string Sertifika { get; set; } = string.Empty;
        public string UyariKodu { get; set; } = string.Empty;
        public string Kapsam { get; set; } = string.Empty;
        public string KarekodDurumu { get; set; } = string.Empty;
        public string ReceteNo { get; set; } = string.Empty;
        /// <summary>
        /// IlacListesi is added to row by row, while Icd10TaniListesi is replaced whole by the
        /// parser.
        /// </summary>
        public Recete()
        {
            IlacListesi = new List<ReceteIlac>();
            FiyatBilgisi = new ReceteFiyat();
            Icd10TaniListesi = new List<Icd10Tani>();
        }
        public List<ReceteIlac> IlacListesi { get; set; }
        public ReceteFiyat FiyatBilgisi { get; set; }
        public bool Karekodlu { get; set; }
        public bool SiraliDagitim { get; set; }
        public List<Icd10Tani> Icd10TaniListesi { get; set; }
    }
}
