namespace BRIVETIX.LocalData;

/// <summary>Yerel DB'yi uygulama açılışında oluşturur; servislere her çağrıda yeni bir context verir.</summary>
public static class LocalDbBootstrap
{
    public static void EnsureCreated()
    {
        using BrivetixLocalDbContext db = CreateContext();
        db.Database.EnsureCreated();
    }

    /// <summary>Yeni context; çağıran dispose eder.</summary>
    public static BrivetixLocalDbContext CreateContext() => new();
}
