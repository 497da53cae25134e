/*
 * Byte-backed enums listing İlaç Tarif options, including the text source and the customization
 * scope.
 */
namespace BRIVETIX.Shared.Models.IlacTarif;

/// <summary>İlaç Tarif için aç/tok seçimi.</summary>
public enum IlacTarifAcTokSecimi : byte
{
    Prospektus = 0,
    Ac = 1,
    Tok = 2,
    AcVeyaTok = 3
}

public enum IlacTarifMetniSecimi : byte
{
    GallaRa = 0,
    Ozellestir = 1
}

public enum IlacTarifOzellestirmeKapsam : byte
{
    /// <summary>
    /// No member is zero, so a default value names none.
    /// </summary>
    Firma = 1,
    Istemci = 2
}
