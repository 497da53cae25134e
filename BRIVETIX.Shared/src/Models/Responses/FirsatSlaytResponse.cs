namespace BRIVETIX.Shared.Models.Responses
{
    /// <summary>
    /// Firsat slayt kaydı liste öğesi yanıtı
    /// Firsat slayt kaydı için liste gösterimi
    /// </summary>
    public class FirsatSlaytListItemResponse
    {
        public int No { get; set; }
        public string Baslik { get; set; } = string.Empty;
        public string? RozetMetin { get; set; }
        public string? BaslikVurgu { get; set; }
        public string? Aciklama { get; set; }
        public string? GorselYolu { get; set; }
        public int? FirsatNo { get; set; }
        public string? FirsatBaslik { get; set; }
        public bool Aktif { get; set; }
        public int Sira { get; set; }
        public int ButonSayisi { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
    }

    /// <summary>
    /// Firsat slayt kaydı detay yanıtı
    /// Firsat slayt kaydı için tam veri modeli
    /// </summary>
    public class FirsatSlaytDetailResponse
    {
        public int No { get; set; }
        public string Baslik { get; set; } = string.Empty;
        public string? RozetMetin { get; set; }
        public string? BaslikVurgu { get; set; }
        public string? Aciklama { get; set; }
        public string? GorselYolu { get; set; }
        public int? FirsatNo { get; set; }
        public string? FirsatBaslik { get; set; }
        public bool Aktif { get; set; }
        public int Sira { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
        public DateTime? GuncellemeTarihi { get; set; }
        public List<FirsatSlaytButonResponse> Butonlar { get; set; } = new();
    }

    /// <summary>
    /// Firsat slayt buton detay yanıtı
    /// Firsat slayt buton için tam veri modeli
    /// </summary>
    public class FirsatSlaytButonResponse
    {
        public int No { get; set; }
        public string Metin { get; set; } = string.Empty;
        public string? Url { get; set; }
        public int Sira { get; set; }
    }

    /// <summary>
    /// Client aktif slayt yanıtı
    /// Client aktif slayt için tam veri modeli
    /// </summary>
    public class ClientFirsatSlaytResponse
    {
        public int No { get; set; }
        public string Baslik { get; set; } = string.Empty;
        public string? RozetMetin { get; set; }
        public string? BaslikVurgu { get; set; }
        public string? Aciklama { get; set; }
        public string? GorselYolu { get; set; }
        public int? FirsatNo { get; set; }
        public List<ClientFirsatSlaytButonResponse> Butonlar { get; set; } = new();
    }

    /// <summary>
    /// Client aktif slayt buton yanıtı
    /// Client aktif slayt buton için tam veri modeli
    /// </summary>
    public class ClientFirsatSlaytButonResponse
    {
        public string Metin { get; set; } = string.Empty;
        public string? Url { get; set; }
        public int Sira { get; set; }
    }
}
