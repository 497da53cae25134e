using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>
/// Admin (B2B) routes of BrivetixApiClient.FirmaIslemleri.cs. The order-operation routes of manual cash sales
/// have no entry in <see cref="ApiConstants"/> and follow the shape of its FirmaManuelEldenSatis group.
/// </summary>
internal static class BrivetixApiEndpoints
{
    public const string B2BFirmaManuelEldenSatisOrderIslemleri = "api/firmamanueleldensatis/orderislemleri";
    public const string B2BFirmaManuelEldenSatisOrderIslemleriXlsYukle = "api/firmamanueleldensatis/orderislemleri/xlsyukle";
    public const string B2BFirmaManuelEldenSatisOrderIslemleriOlustur = "api/firmamanueleldensatis/orderislemleri/olustur";
    public const string B2BClientSozlesmePdfIndir = ApiConstants.Magaza.FaturaPdf;
    public const string B2BFirmaGuncellemeAtama = ApiConstants.UygulamaGuncelleme.FirmaAta;
    public const string B2BDestekTalepDurumGuncelle = ApiConstants.DestekTalepleri.Base;
    public const string B2BClientDestekTalepDurumGuncelle = ApiConstants.DestekTalepleri.ClientDurum;
}
