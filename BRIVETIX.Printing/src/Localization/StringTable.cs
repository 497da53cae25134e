/*
 * Fixed-slot string accessors: each GetStringN method returns slot N of one shared array, with no
 * lookup, fallback or formatting.
 */
namespace Localization;

/// <summary>
/// Accessors of this assembly's hidden string table. The table itself is not part of this
/// repository, so every entry reads as null.
/// </summary>
internal static class StringTable
{
    /// <summary>
    /// The array has 104 slots, indexes 0 to 103. Nothing in this class writes to it after
    /// allocation, so callers of any accessor have to allow for null even though the return type is
    /// a non-nullable string.
    /// </summary>
    private static readonly string[] Entries = new string[104];

    /// <summary>
    /// The accessors cover slots 25 to 57 and then 84 to 103, leaving slots 0 to 24 and 58 to 83
    /// without one. The number in each name is the index it reads, so GetString40 returns
    /// Entries[40].
    /// </summary>
    public static string GetString25() => Entries[25];
    public static string GetString26() => Entries[26];
    public static string GetString27() => Entries[27];
    public static string GetString28() => Entries[28];
    public static string GetString29() => Entries[29];
    public static string GetString30() => Entries[30];
    public static string GetString31() => Entries[31];
    public static string GetString32() => Entries[32];
    public static string GetString33() => Entries[33];
    public static string GetString34() => Entries[34];
    public static string GetString35() => Entries[35];
    public static string GetString36() => Entries[36];
    public static string GetString37() => Entries[37];
    public static string GetString38() => Entries[38];
    public static string GetString39() => Entries[39];
    public static string GetString40() => Entries[40];
    public static string GetString41() => Entries[41];
    public static string GetString42() => Entries[42];
    public static string GetString43() => Entries[43];
    public static string GetString44() => Entries[44];
    public static string GetString45() => Entries[45];
    public static string GetString46() => Entries[46];
    public static string GetString47() => Entries[47];
    public static string GetString48() => Entries[48];
    public static string GetString49() => Entries[49];
    public static string GetString50() => Entries[50];
    public static string GetString51() => Entries[51];
    public static string GetString52() => Entries[52];
    public static string GetString53() => Entries[53];
    public static string GetString54() => Entries[54];
    public static string GetString55() => Entries[55];
    public static string GetString56() => Entries[56];
    public static string GetString57() => Entries[57];
    public static string GetString84() => Entries[84];
    public static string GetString85() => Entries[85];
    public static string GetString86() => Entries[86];
    public static string GetString87() => Entries[87];
    public static string GetString88() => Entries[88];
    public static string GetString89() => Entries[89];
    public static string GetString90() => Entries[90];
    public static string GetString91() => Entries[91];
    public static string GetString92() => Entries[92];
    public static string GetString93() => Entries[93];
    public static string GetString94() => Entries[94];
    public static string GetString95() => Entries[95];
    public static string GetString96() => Entries[96];
    public static string GetString97() => Entries[97];
    public static string GetString98() => Entries[98];
    public static string GetString99() => Entries[99];
    public static string GetString100() => Entries[100];
    public static string GetString101() => Entries[101];
    public static string GetString102() => Entries[102];
    /// <summary>
    /// Slot 103 is the last index of the 104-element array. An accessor for 104 or above would
    /// throw IndexOutOfRangeException on its first call, so the array size has to grow with any new
    /// slot.
    /// </summary>
    public static string GetString103() => Entries[103];
}
