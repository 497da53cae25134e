namespace App.Strings;

/// <summary>
/// Accessors of this assembly's hidden string table. The table itself is not part of this
/// repository, so every entry reads as null.
/// </summary>
internal static class StringPool
{
    private static readonly string[] Entries = new string[200];

    public static string GetText126() => Entries[126];

    public static string GetText137() => Entries[137];
}
