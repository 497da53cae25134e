/*
 * Immutable positional record holding one setting's UI metadata, compared by value.
 */
namespace BRIVETIX.Shared.GenelAyar;

public sealed record GenelAyarUiDefinition(
    string SystemAd,
    string GorunenAd,
    string Grup,
    GenelAyarTur Tur,
    int Sira,
    bool Maskeleme,
    string? Secenekler,
    string? Aciklama);
