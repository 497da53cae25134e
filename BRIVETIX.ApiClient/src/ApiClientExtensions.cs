using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;

namespace BRIVETIX.ApiClient;

/// <summary>
/// DependencyInjection ile ApiClient servislerini ekler
/// </summary>
public static class ApiClientExtensions
{
    /// <summary>
    /// IBrivetixApiClient ve türevlerini DI → HttpClient + typed client pattern ile kaydeder.
    /// Program.cs:
    ///   builder.Services.AddBrivetixApiClient(builder.Configuration);
    /// </summary>
    public static IServiceCollection AddBrivetixApiClient(
        this IServiceCollection services,
        IConfiguration configuration)
    {
        // HttpContextAccessor (bearer handler için)
        services.AddHttpContextAccessor();

        // Options
        services.Configure<BrivetixApiClientOptions>(
            configuration.GetSection(Localization.StringTable.GetString11()));

        // Transient BearerTokenHandler
        services.AddTransient<BearerTokenHandler>();

        // HttpClient + typed client registration (makine/bilgisayar farkını ortadan kaldırmak için fixladım)
        services.AddHttpClient<IBrivetixApiClient, BrivetixApiClient>()
            .ConfigurePrimaryHttpMessageHandler(sp =>
            {
                var options = sp.GetRequiredService<IOptions<BrivetixApiClientOptions>>().Value;
                return CreatePrimaryHttpHandler(options.BaseUrl);
            })
            .AddHttpMessageHandler<BearerTokenHandler>();

        return services;
    }

    /// <summary>
    /// Custom options ile kayıt (IConfiguration'dan bağımsız).
    /// </summary>
    public static IServiceCollection AddBrivetixApiClient(
        this IServiceCollection services,
        Action<BrivetixApiClientOptions> configureOptions)
    {
        services.AddHttpContextAccessor();
        services.Configure(configureOptions);
        services.AddTransient<BearerTokenHandler>();

        // HttpClient + typed client registration (makine/bilgisayar farkını ortadan kaldırmak için fixladım)
        services.AddHttpClient<IBrivetixApiClient, BrivetixApiClient>()
            .ConfigurePrimaryHttpMessageHandler(sp =>
            {
                var options = sp.GetRequiredService<IOptions<BrivetixApiClientOptions>>().Value;
                return CreatePrimaryHttpHandler(options.BaseUrl);
            })
            .AddHttpMessageHandler<BearerTokenHandler>();

        return services;
    }

    /// <summary>
    /// Test/özel HTTP handler kullanmak isteyenler için.
    /// Örn: WebApplicationFactory ile kendi HttpClient'ını veriyorsa handler ile kullanım.
    /// </summary>
    public static HttpClientHandler CreatePrimaryHttpHandler(string baseUrl)
    {
        var handler = new HttpClientHandler();
        Certificates.DevelopmentCertificateHelper.ApplyLocalhostCertificateBypass(handler, baseUrl);
        return handler;
    }
}
