/*
 * Turns a record's sequence number into its padded display code, either whole or split into two
 * halves.
 */
using System.Globalization;

namespace BRIVETIX.App.Helpers;

public static class SonraTeslimSequenceFormatter
{
    /// <summary>
    /// Negatives become 0 and the result has at least four digits: 7 gives 0007, while 12345 stays
    /// 12345.
    /// </summary>
    public static string Format(int sequenceNumber) =>
        Math.Max(0, sequenceNumber).ToString("D4", CultureInfo.InvariantCulture);

    public static (string First, string Second) FormatSplit(int sequenceNumber)
    {
        var code = Format(sequenceNumber);
        // The longer half goes second: 0007 splits into 00 and 07, and 12345 into 12 and 345.
        var mid = code.Length / 2;
        return (code[..mid], code[mid..]);
    }
}
