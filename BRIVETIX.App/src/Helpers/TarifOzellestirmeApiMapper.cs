/*
 * Converts a drug's saved dosage customisation between the API's form (the shared IlacTarif
 * enums and one text set per language code) and the TarifOzellestirmeState the dialogs edit. The
 * save scope maps Firma to every computer of the pharmacy and Istemci to this computer.
 * SendDialogResultAsync hands a dialog's result to the API: Save stores the state, RestoreDefault
 * removes the customisation so the default text applies again.
 */
using BRIVETIX.App.Models;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.IlacTarif;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Helpers;

public static class TarifOzellestirmeApiMapper
{
    /// <summary>
    /// The state holds only the languages the record has, keyed by upper-case code, so a caller
    /// merging it replaces just those languages.
    /// </summary>
    public static TarifOzellestirmeState ToState(ClientIlacTarifOzellestirmeResponse kayit) => new()
    {
        AcTok = kayit.AcTok switch
        {
            IlacTarifAcTokSecimi.Ac => AcTokSecimi.Ac,
            IlacTarifAcTokSecimi.Tok => AcTokSecimi.Tok,
            IlacTarifAcTokSecimi.AcVeyaTok => AcTokSecimi.AcVeyaTok,
            _ => AcTokSecimi.Prospektus
        },
        TarifMetni = kayit.TarifMetni == IlacTarifMetniSecimi.Ozellestir ? TarifMetniSecimi.Ozellestir : TarifMetniSecimi.GallaRa,
        KaydetmeKapsami = kayit.Kapsam == IlacTarifOzellestirmeKapsam.Firma
            ? TarifKaydetmeKapsami.TumEczaneBilgisayarlari
            : TarifKaydetmeKapsami.BuBilgisayar,
        DilMetinleri = kayit.Metinler
            .Where(m => !string.IsNullOrWhiteSpace(m.DilKodu))
            .GroupBy(m => m.DilKodu!.Trim().ToUpperInvariant())
            .Select(g => (Kod: g.Key, Metin: g.First()))
            .ToDictionary(x => x.Kod, x => new TarifDilMetinleri
            {
                Endikasyon = x.Metin.Endikasyon ?? string.Empty,
                KullanimTarifi = x.Metin.KullanimTarifi ?? string.Empty,
                Uyari = x.Metin.Uyari ?? string.Empty,
                Uvh = x.Metin.Uvh ?? string.Empty
            }),
        IsSaved = kayit.HasKayit
    };

    public static Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> SendDialogResultAsync(
        string istemciAnahtar, string barkod, TarifOzellestirmeDialogResult result) =>
        result.Action == TarifOzellestirmeDialogAction.Save
            ? AppContext.Current.Api.SaveClientIlacTarifOzellestirmeAsync(ToSaveRequest(istemciAnahtar, barkod, result.State))
            : AppContext.Current.Api.DeleteClientIlacTarifOzellestirmeAsync(
                new ClientIlacTarifOzellestirmeDeleteRequest { IstemciAnahtar = istemciAnahtar, Barkod = barkod });

    /// <summary>A state with no meal-timing choice (None) is saved as Prospektus.</summary>
    public static ClientIlacTarifOzellestirmeSaveRequest ToSaveRequest(string istemciAnahtar, string barkod, TarifOzellestirmeState state) => new()
    {
        IstemciAnahtar = istemciAnahtar,
        Barkod = barkod,
        AcTok = state.AcTok switch
        {
            AcTokSecimi.Ac => IlacTarifAcTokSecimi.Ac,
            AcTokSecimi.Tok => IlacTarifAcTokSecimi.Tok,
            AcTokSecimi.AcVeyaTok => IlacTarifAcTokSecimi.AcVeyaTok,
            _ => IlacTarifAcTokSecimi.Prospektus
        },
        TarifMetni = state.TarifMetni == TarifMetniSecimi.Ozellestir ? IlacTarifMetniSecimi.Ozellestir : IlacTarifMetniSecimi.GallaRa,
        Kapsam = state.KaydetmeKapsami == TarifKaydetmeKapsami.TumEczaneBilgisayarlari
            ? IlacTarifOzellestirmeKapsam.Firma
            : IlacTarifOzellestirmeKapsam.Istemci,
        Metinler = state.DilMetinleri
            .Select(pair => new ClientIlacTarifDilMetniDto
            {
                DilKodu = pair.Key,
                Endikasyon = pair.Value.Endikasyon,
                KullanimTarifi = pair.Value.KullanimTarifi,
                Uyari = pair.Value.Uyari,
                Uvh = pair.Value.Uvh
            })
            .ToList()
    };
}
