namespace BRIVETIX.ApiClient;

/// <summary>Body that carries only a company number.</summary>
internal sealed record CompanyNoRecord<T>(T FirmaNo);
