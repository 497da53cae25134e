/*
 * Tracks the current environment as one of two canonical names. Input is matched in any case, the
 * aliases 'Dev' and 'Prod' are accepted, and anything else falls back to Production.
 */
namespace BRIVETIX.App.Config;

public static class AppEnvironment
{
    public const string Development = "Development";
    public const string Production = "Production";

    public static string Current { get; private set; } = Production;

    /// <summary>
    /// Current is always one of the two constants, because it starts as Production and is only set
    /// through Normalize.
    /// </summary>
    public static bool IsDevelopment =>
        string.Equals(Current, Development, StringComparison.OrdinalIgnoreCase);

    public static bool IsProduction =>
        string.Equals(Current, Production, StringComparison.OrdinalIgnoreCase);

    public static string Resolve(string? explicitEnvironment = null)
    {
        if (!string.IsNullOrWhiteSpace(explicitEnvironment))
            return Normalize(explicitEnvironment);

        // With no explicit value nothing else is consulted, so the result is always Production.
        return Production;
    }

    internal static void SetCurrent(string environment) =>
        Current = Normalize(environment);

    private static string Normalize(string value)
    {
        if (value.Equals(Development, StringComparison.OrdinalIgnoreCase) ||
            value.Equals("Dev", StringComparison.OrdinalIgnoreCase))
            return Development;

        if (value.Equals(Production, StringComparison.OrdinalIgnoreCase) ||
            value.Equals("Prod", StringComparison.OrdinalIgnoreCase))
            return Production;

        // Unknown names such as 'Staging' quietly become Production instead of failing.
        return Production;
    }
}
