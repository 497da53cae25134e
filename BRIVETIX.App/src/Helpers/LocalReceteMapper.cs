/*
 * Converts prescriptions in three directions: an incoming save request is split into a local
 * prescription entity plus separate drug and ICD-10 diagnosis lists, a stored entity is turned
 * back into a save request for the API, and stored entities or save results are shaped into detail
 * and save responses. The methods share no state, and each one is a field-by-field copy. Null
 * nested payloads and lists are replaced with empty ones throughout, so callers get empty
 * collections rather than null. Going to the API, nullable flags and amounts collapse to false and
 * 0, while the detail response keeps them nullable.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVETIX.LocalData.Entities;
using BRIVETIX.LocalData.Services;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Helpers;

/// <summary>
/// <see cref="ClientReceteKaydetRequest"/> ile yerel DB varlıkları arasında dönüşüm.
/// </summary>
public static class LocalReceteMapper
{
    /// <summary>
    /// Returns the drug and diagnosis entities beside the prescription rather than inside it, so
    /// the caller must link them to the saved prescription itself.
    /// </summary>
    public static (LocalRecete Recete, List<LocalReceteIlac> Ilaclar, List<LocalIcd10Tani> Tanilar)
        FromMedulaRequest(ClientReceteKaydetRequest request)
    {
        // request.Recete is read without a null check, so a request without a prescription throws
        // a NullReferenceException here.
        ClientRecetePayload r = request.Recete;
        // A missing price block becomes a freshly constructed payload, so every price field below
        // takes that payload's default values instead of throwing.
        ClientReceteFiyatPayload f = r.FiyatBilgisi ?? new ClientReceteFiyatPayload();

        // Header fields are copied one-to-one, and no key or version is set here; those are left
        // for the save step.
        LocalRecete recete = new()
        {
            EReceteNumara = r.EReceteNumara,
            ProtokolNumara = r.ProtokolNumara,
            Turu = r.Turu,
            TcKimlik = r.TcKimlik,
            SahipAdSoyad = r.SahipAdSoyad,
            DoktorAdSoyad = r.DoktorAdSoyad,
            Tarih = r.Tarih,
            IlacTarihi = r.IlacTarihi,
            TeslimAlanTc = r.TeslimAlanTc,
            TeslimAlanAdSoyad = r.TeslimAlanAdSoyad,
            IlaclariTeslimAlan = r.IlaclariTeslimAlan,
            ProvizyonTipi = r.ProvizyonTipi,
            TesisKodu = r.TesisKodu,
            ReceteAltTuru = r.ReceteAltTuru,
            HastaTuru = r.HastaTuru,
            DipTescNo = r.DipTescNo,
            DoktorTipi = r.DoktorTipi,
            DrDipNo = r.DrDipNo,
            Brans = r.Brans,
            Sertifika = r.Sertifika,
            UyariKodu = r.UyariKodu,
            Karekodlu = r.Karekodlu,
            SiraliDagitim = r.SiraliDagitim,
            Kapsam = r.Kapsam,
            KarekodDurumu = r.KarekodDurumu,
            ReceteNo = r.ReceteNo,
            ReceteKatkiPayiElden = f.ReceteKatkiPayiElden,
            ReceteKatkiPayiMaastan = f.ReceteKatkiPayiMaastan,
            MuayeneKatkiPayiElden = f.MuayeneKatkiPayiElden,
            MuayeneKatkiPayiMaastan = f.MuayeneKatkiPayiMaastan,
            EzcaneIndirimTutari = f.EzcaneIndirimTutari,
            EzcaneOdenmesiGerekenToplamTutar = f.EzcaneOdenmesiGerekenToplamTutar,
            IlKatkiPayiMaastan = f.IlKatkiPayiMaastan,
            FiyatFarki = f.FiyatFarki,
            KdvYuzdeSekiz = f.KdvYuzdeSekiz,
            KdvYuzdeOnSekiz = f.KdvYuzdeOnSekiz,
            ToplamTutar = f.ToplamTutar,
            OdenecekTutar = f.OdenecekTutar
        };

        // A null drug list yields an empty list. Entries keep their request order, and duplicate
        // barcodes are kept as separate rows.
        List<LocalReceteIlac> ilaclar = (r.IlacListesi ?? new List<ClientReceteIlacPayload>())
            .Select(i => new LocalReceteIlac
            {
                Barkod = i.Barkod,
                Adet = i.Adet,
                Periyot = i.Periyot,
                Doz = i.Doz,
                Ad = i.Ad,
                Tutar = i.Tutar,
                Fark = i.Fark,
                Rapor = i.Rapor,
                VerilecebilecegiTarih = i.VerilecebilecegiTarih,
                Mesaj = i.Mesaj,
                BarkodIslem = i.BarkodIslem
            })
            .ToList();

        // The payload's Kod is stored as Icd10Kodu, and ToApiRequest maps it back the same way.
        List<LocalIcd10Tani> taniList = (r.Icd10TaniListesi ?? new List<ClientIcd10TaniPayload>())
            .Select(t => new LocalIcd10Tani { Icd10Kodu = t.Kod, Tani = t.Tani })
            .ToList();

        // The three parts are independent lists, so an empty prescription still returns two empty,
        // non-null lists.
        return (recete, ilaclar, taniList);
    }

    /// <summary>
    /// Here nullable local values collapse: flags become false and amounts become 0. A stored null
    /// and a real zero are therefore sent to the API the same way. The drug and diagnosis lists
    /// come from the entity's collections, and a null collection is sent as an empty list.
    /// </summary>
    public static ClientReceteKaydetRequest ToApiRequest(LocalRecete r, string istemciAnahtar) => new()
    {
        IstemciAnahtar = istemciAnahtar,
        Recete = new ClientRecetePayload
        {
            EReceteNumara = r.EReceteNumara,
            ProtokolNumara = r.ProtokolNumara,
            Turu = r.Turu,
            TcKimlik = r.TcKimlik,
            SahipAdSoyad = r.SahipAdSoyad,
            DoktorAdSoyad = r.DoktorAdSoyad,
            Tarih = r.Tarih,
            IlacTarihi = r.IlacTarihi,
            TeslimAlanTc = r.TeslimAlanTc,
            TeslimAlanAdSoyad = r.TeslimAlanAdSoyad,
            IlaclariTeslimAlan = r.IlaclariTeslimAlan,
            ProvizyonTipi = r.ProvizyonTipi,
            TesisKodu = r.TesisKodu,
            ReceteAltTuru = r.ReceteAltTuru,
            HastaTuru = r.HastaTuru,
            DipTescNo = r.DipTescNo,
            DoktorTipi = r.DoktorTipi,
            DrDipNo = r.DrDipNo,
            Brans = r.Brans,
            Sertifika = r.Sertifika,
            UyariKodu = r.UyariKodu,
            Karekodlu = r.Karekodlu ?? false,
            SiraliDagitim = r.SiraliDagitim ?? false,
            Kapsam = r.Kapsam,
            KarekodDurumu = r.KarekodDurumu,
            ReceteNo = r.ReceteNo,
            FiyatBilgisi = new ClientReceteFiyatPayload
            {
                ReceteKatkiPayiElden = r.ReceteKatkiPayiElden ?? 0,
                ReceteKatkiPayiMaastan = r.ReceteKatkiPayiMaastan ?? 0,
                MuayeneKatkiPayiElden = r.MuayeneKatkiPayiElden ?? 0,
                MuayeneKatkiPayiMaastan = r.MuayeneKatkiPayiMaastan ?? 0,
                EzcaneIndirimTutari = r.EzcaneIndirimTutari ?? 0,
                EzcaneOdenmesiGerekenToplamTutar = r.EzcaneOdenmesiGerekenToplamTutar ?? 0,
                IlKatkiPayiMaastan = r.IlKatkiPayiMaastan ?? 0,
                FiyatFarki = r.FiyatFarki ?? 0,
                KdvYuzdeSekiz = r.KdvYuzdeSekiz ?? 0,
                KdvYuzdeOnSekiz = r.KdvYuzdeOnSekiz ?? 0,
                ToplamTutar = r.ToplamTutar ?? 0,
                OdenecekTutar = r.OdenecekTutar ?? 0
            },
            IlacListesi = (r.Ilaclar ?? new List<LocalReceteIlac>())
                .Select(i => new ClientReceteIlacPayload
                {
                    Barkod = i.Barkod,
                    Adet = i.Adet,
                    Periyot = i.Periyot,
                    Doz = i.Doz,
                    Ad = i.Ad,
                    Tutar = i.Tutar ?? 0,
                    Fark = i.Fark ?? 0,
                    Rapor = i.Rapor,
                    VerilecebilecegiTarih = i.VerilecebilecegiTarih,
                    Mesaj = i.Mesaj,
                    BarkodIslem = i.BarkodIslem ?? false
                })
                .ToList(),
            Icd10TaniListesi = (r.TanilarListesi ?? new List<LocalIcd10Tani>())
                .Select(t => new ClientIcd10TaniPayload
                {
                    Kod = t.Icd10Kodu,
                    Tani = t.Tani
                })
                .ToList()
        }
    };

    /// <summary>Kaydet yanıtı (yerel kayıt sonucundan).</summary>
    public static ClientReceteKaydetResponse ToKaydetResponse(LocalReceteSaveResult save) => new()
    {
        ReceteNo = save.Recete.No,
        Versiyon = save.Recete.Versiyon ?? 1,
        YeniKayit = save.YeniKayit,
        EReceteNumara = save.Recete.EReceteNumara,
        SahipAdSoyad = save.Recete.SahipAdSoyad,
        Mesaj = save.Mesaj
    };

    /// <summary>
    /// Unlike ToApiRequest, amounts and flags pass through as nullable. Versiyon falls back to 1
    /// when null, and IlacSayisi is the drug collection's count, or 0 when that collection is null.
    /// Drug rows carry No and IlacDegisiklikTipi but not BarkodIslem.
    /// </summary>
    public static ClientReceteDetayResponse ToDetayResponse(LocalRecete r) => new()
    {
        No = r.No,
        EReceteNumara = r.EReceteNumara,
        ProtokolNumara = r.ProtokolNumara,
        Turu = r.Turu,
        SahipAdSoyad = r.SahipAdSoyad,
        TcKimlik = r.TcKimlik,
        DoktorAdSoyad = r.DoktorAdSoyad,
        Tarih = r.Tarih,
        IlacTarihi = r.IlacTarihi,
        TeslimAlanTc = r.TeslimAlanTc,
        TeslimAlanAdSoyad = r.TeslimAlanAdSoyad,
        IlaclariTeslimAlan = r.IlaclariTeslimAlan,
        ProvizyonTipi = r.ProvizyonTipi,
        TesisKodu = r.TesisKodu,
        ReceteAltTuru = r.ReceteAltTuru,
        HastaTuru = r.HastaTuru,
        DipTescNo = r.DipTescNo,
        DoktorTipi = r.DoktorTipi,
        DrDipNo = r.DrDipNo,
        Brans = r.Brans,
        Sertifika = r.Sertifika,
        UyariKodu = r.UyariKodu,
        Karekodlu = r.Karekodlu,
        SiraliDagitim = r.SiraliDagitim,
        Kapsam = r.Kapsam,
        KarekodDurumu = r.KarekodDurumu,
        ReceteNo = r.ReceteNo,
        Versiyon = r.Versiyon ?? 1,
        OncekiVersiyonReceteNo = r.OncekiVersiyonReceteNo,
        ReceteKatkiPayiElden = r.ReceteKatkiPayiElden,
        ReceteKatkiPayiMaastan = r.ReceteKatkiPayiMaastan,
        MuayeneKatkiPayiElden = r.MuayeneKatkiPayiElden,
        MuayeneKatkiPayiMaastan = r.MuayeneKatkiPayiMaastan,
        EzcaneIndirimTutari = r.EzcaneIndirimTutari,
        EzcaneOdenmesiGerekenToplamTutar = r.EzcaneOdenmesiGerekenToplamTutar,
        IlKatkiPayiMaastan = r.IlKatkiPayiMaastan,
        FiyatFarki = r.FiyatFarki,
        KdvYuzdeSekiz = r.KdvYuzdeSekiz,
        KdvYuzdeOnSekiz = r.KdvYuzdeOnSekiz,
        ToplamTutar = r.ToplamTutar,
        OdenecekTutar = r.OdenecekTutar,
        IlacSayisi = r.Ilaclar?.Count ?? 0,
        IlacListesi = (r.Ilaclar ?? new List<LocalReceteIlac>())
            .Select(i => new ClientReceteIlacDetayResponse
            {
                No = i.No,
                Barkod = i.Barkod,
                Ad = i.Ad,
                Adet = i.Adet,
                Doz = i.Doz,
                Periyot = i.Periyot,
                Mesaj = i.Mesaj,
                Tutar = i.Tutar,
                Fark = i.Fark,
                Rapor = i.Rapor,
                VerilecebilecegiTarih = i.VerilecebilecegiTarih,
                IlacDegisiklikTipi = i.IlacDegisiklikTipi
            })
            .ToList(),
        Icd10TaniListesi = (r.TanilarListesi ?? new List<LocalIcd10Tani>())
            .Select(t => new ClientIcd10TaniDetayResponse
            {
                Icd10Kodu = t.Icd10Kodu,
                Tani = t.Tani
            })
            .ToList()
    };
}
