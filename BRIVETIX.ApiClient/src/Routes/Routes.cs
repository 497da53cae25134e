using System.Net.Mime;
using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>
/// Routes, query keys and URL symbols of BrivetixApiClient.Firsat.cs and .MagazaListe.cs, taken from
/// <see cref="ApiConstants"/>. GetById entries carry a {0} slot for string.Format; entries that a
/// caller appends an id to end in '/'.
/// </summary>
internal static class Routes
{
    public const string ESymbol = "?";
    public const string AndSymbol = "&";
    public const string Empty = "";

    public static class Query
    {
        public const string IlNo = "ilNo=";
        public const string LisansDurum = "lisansDurum=";
    }

    public static class Http
    {
        public const string MediaTypeJson = MediaTypeNames.Application.Json;
    }

    public static class Json
    {
        public const string Content = MediaTypeNames.Application.Json;
    }

    public static class FirmaVeriGonderim
    {
        public const string Base = ApiConstants.FirmaVeriGonderimYonetimi.Liste;
    }

    public static class Firsat
    {
        public const string List = ApiConstants.Firsatlar.Liste;
        public const string GetById = ApiConstants.Firsatlar.ById;
    }

    public static class FirsatOrtak
    {
        public const string List = ApiConstants.Firsatlar.OrtakListe;
        public const string GetById = ApiConstants.Firsatlar.OrtakById;
    }

    public static class FirsatSlayt
    {
        public const string GetById = ApiConstants.Firsatlar.SlaytById;
    }

    public static class FirsatFirma
    {
        public const string GetFirsatIdsByFirma = ApiConstants.Firsatlar.FirmaAtamaFirmaNolar;
        public const string GetFirmalariByFirsat = ApiConstants.Firsatlar.FirmaAtamaListe;
    }

    public static class Api
    {
        public const string MagazaAbonelikListesi = ApiConstants.Magaza.AbonelikListe;
        public const string MagazaKategoriListesi = ApiConstants.Magaza.KategoriListe;
        public const string MagazaKategoriListItem = ApiConstants.Magaza.KategoriBase + "/";
        public const string MagazaSiparisListesi = ApiConstants.Magaza.SiparisListe;
        public const string MagazaFaturaListesi = ApiConstants.Magaza.FaturaListe;
        public const string LisansYenilemePaketListesi = ApiConstants.LisansYenilemePaket.Liste;
        public const string MagazaAyar = ApiConstants.Magaza.Ayar;
        public const string MagazaDashboard = ApiConstants.Magaza.Dashboard;
        public const string MagazaSlaytDetail = ApiConstants.Magaza.SlaytBase + "/";
    }
}
