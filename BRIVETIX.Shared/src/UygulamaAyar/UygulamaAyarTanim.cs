/*
 * Immutable record carrying one setting definition; the last three members are optional, with
 * PaneldeGoster defaulting to true.
 */
using BRIVETIX.Shared.GenelAyar;

namespace BRIVETIX.Shared.UygulamaAyar;

public sealed record UygulamaAyarTanim(
    string SystemAd,
    string GorunenAd,
    string Grup,
    UygulamaAyarKapsam Kapsam,
    GenelAyarTur Tur,
    string VarsayilanDeger,
    int Sira,
    string? Secenekler = null,
    string? Aciklama = null,
    bool PaneldeGoster = true);
