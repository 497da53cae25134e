namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Firsat ortak kaydı liste öğesi yanıtı
    /// Firsat ortak kaydı için liste gösterimi
    /// </summary>
    public class FirsatOrtakListItemResponse
    {
        public int No { get; set; }
        public string Ad { get; set; } = string.Empty;
        public string? AltBaslik { get; set; }
        public string? LogoYolu { get; set; }
        public string? Kategori { get; set; }
        public bool OneCikan { get; set; }
        public bool Aktif { get; set; }
        public int Sira { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
    }

    /// <summary>
    /// Firsat ortak kaydı detay yanıtı
    /// Firsat ortak kaydı için tam veri modeli
    /// </summary>
    public class FirsatOrtakDetailResponse
    {
        public int No { get; set; }
        public string Ad { get; set; } = string.Empty;
        public string? AltBaslik { get; set; }
        public string? LogoYolu { get; set; }
        public string? Kategori { get; set; }
        public bool OneCikan { get; set; }
        public bool Aktif { get; set; }
        public int Sira { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
        public DateTime? GuncellemeTarihi { get; set; }
    }
}
