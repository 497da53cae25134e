namespace BRIVETIX.Shared.Constants;

public static class BrivetixConstants
{
    /// <summary>
    /// Quick filter values of the list requests; Tumu shows every record.
    /// </summary>
    public static class QuickFilterValues
    {
        public const string Tumu = "Tumu";
    }
}
