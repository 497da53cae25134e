namespace BRIVETIX.ApiClient;

/// <summary>Body of the company data-sending switch: the company and whether it may send data.</summary>
internal sealed record FirmaVeriGonderimiAyarlaRequest(int Id, bool VeriGonderebilir);
