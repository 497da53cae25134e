/*
 * Header row of a prescription, holding patient, doctor and delivery details, upload status,
 * version links and money totals. Its drug lines are in Ilaclar and its diagnoses are in
 * TanilarListesi.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Reçete başlık kaydı.
/// </summary>
[Table("Recetes")]
public sealed class LocalRecete
{
    /// <summary>
    /// No is the database-generated identity that LocalReceteIlac.ReceteNo and
    /// LocalIcd10Tani.ReceteNo point to.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int No { get; set; }
    public string? EReceteNumara { get; set; }
    public string? ProtokolNumara { get; set; }
    public string? Turu { get; set; }
    public string? TcKimlik { get; set; }
    public string? SahipAdSoyad { get; set; }
    public string? DoktorAdSoyad { get; set; }
    public DateTime? Tarih { get; set; }
    public DateTime? IlacTarihi { get; set; }
    public string? TeslimAlanTc { get; set; }
    public string? TeslimAlanAdSoyad { get; set; }
    public string? IlaclariTeslimAlan { get; set; }

    public string? ProvizyonTipi { get; set; }

    public string? TesisKodu { get; set; }

    public string? ReceteAltTuru { get; set; }
    public string? HastaTuru { get; set; }

    public string? DipTescNo { get; set; }
    public string? DoktorTipi { get; set; }
    public string? DrDipNo { get; set; }
    public string? Brans { get; set; }

    public string? Sertifika { get; set; }
    public string? UyariKodu { get; set; }
    public bool? Karekodlu { get; set; }
    public bool? SiraliDagitim { get; set; }

    public bool? Durum { get; set; } = true;

    // ── Gönderme sunucusu metadata'sı ──
    public bool? SunucuyaGonderilmeDurum { get; set; } = false;

    public DateTime? SunucuyaGonderilmeTarih { get; set; }

    public int? SunucuyaGonderilmeDenemesi { get; set; } = 0;

    public string? SunucuyaGonderilmeHataMesaji { get; set; }

    /// <summary>
    /// Versiyon and OncekiVersiyonReceteNo are plain integers with no foreign key attribute, so
    /// this mapping does not check that the referenced prescription exists.
    /// </summary>
    public int? Versiyon { get; set; }

    public int? OncekiVersiyonReceteNo { get; set; }

    /// <summary>
    /// SunucuReceteNo is kept separate from the local identity No.
    /// </summary>
    public int? SunucuReceteNo { get; set; }

    public List<LocalReceteIlac> Ilaclar { get; set; } = new();

    /// <summary>Reçeteye bağlı ICD-10 tanıları — bkz. <see cref="LocalIcd10Tani"/>.</summary>
    public List<LocalIcd10Tani> TanilarListesi { get; set; } = new();

    /// <summary>
    /// The amounts are nullable decimals, so an unset amount stays null rather than zero.
    /// </summary>
    public decimal? ReceteKatkiPayiElden { get; set; }
    public decimal? ReceteKatkiPayiMaastan { get; set; }
    public decimal? MuayeneKatkiPayiElden { get; set; }
    public decimal? MuayeneKatkiPayiMaastan { get; set; }
    public decimal? EzcaneIndirimTutari { get; set; }
    public decimal? EzcaneOdenmesiGerekenToplamTutar { get; set; }
    public decimal? IlKatkiPayiMaastan { get; set; }
    public decimal? FiyatFarki { get; set; }
    public decimal? KdvYuzdeSekiz { get; set; }
    public decimal? KdvYuzdeOnSekiz { get; set; }
    public decimal? ToplamTutar { get; set; }
    public decimal? OdenecekTutar { get; set; }

    public string? Kapsam { get; set; }

    public string? KarekodDurumu { get; set; }

    /// <summary>
    /// This ReceteNo is a text column, distinct from the integer ReceteNo foreign key on the child
    /// tables.
    /// </summary>
    public string? ReceteNo { get; set; }

    /// <summary>
    /// Icd10Kodlari and Tanilar are text columns kept in addition to the TanilarListesi rows; this
    /// class does not keep them in step.
    /// </summary>
    public string? Icd10Kodlari { get; set; }
    public string? Tanilar { get; set; }
}
