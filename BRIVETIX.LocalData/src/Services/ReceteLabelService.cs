/*
 * Declares three immutable update shapes, set only through object initializers, carrying a label's
 * header fields, its amounts and one medicine row each, with no behavior or validation of their
 * own.
 */
namespace BRIVETIX.LocalData.Services;

public sealed class LocalReceteLabelHeaderUpdate
{
    public string? SahipAdSoyad { get; init; }
    public string? DoktorAdSoyad { get; init; }
    /// <summary>
    /// Nullable, so a caller can leave the date unset.
    /// </summary>
    public DateTime? Tarih { get; init; }

    public string? EReceteNumara { get; init; }
    public string? ReceteNo { get; init; }
}

public sealed class LocalReceteLabelFiyatUpdate
{
    /// <summary>
    /// These amounts are non-nullable decimals, so any amount an initializer omits arrives as 0
    /// rather than null.
    /// </summary>
    public decimal ReceteKatkiPayiMaastan { get; init; }
    public decimal ReceteKatkiPayiElden { get; init; }
    public decimal MuayeneKatkiPayiMaastan { get; init; }
    public decimal MuayeneKatkiPayiElden { get; init; }
    public decimal FiyatFarki { get; init; }
    public decimal IlKatkiPayiMaastan { get; init; }
    public decimal ToplamTutar { get; init; }
    public decimal OdenecekTutar { get; init; }
}

public sealed class LocalReceteLabelIlacUpdate
{
    public int LocalIlacNo { get; init; }
    /// <summary>
    /// An initializer that omits these string fields leaves them null despite their non-nullable
    /// annotation.
    /// </summary>
    public string Barkod { get; init; }
    public string Mesaj { get; init; }
    public string Ad { get; init; }
    public string Adet { get; init; }
    public string Periyot { get; init; }
    public string Doz { get; init; }
    /// <summary>
    /// Unlike the amounts in LocalReceteLabelFiyatUpdate, this is nullable, so a missing row price
    /// stays null instead of 0.
    /// </summary>
    public decimal? Tutar { get; init; }
    public DateTime? VerilecebilecegiTarih { get; init; }
}
