/*
 * Cleans numeric settings input down to digits, then shapes it: a GLN is cut to 13 digits, and a
 * Turkish mobile number is reduced to 10 raw digits. That raw form is either stored with a leading
 * 0 or displayed as 0(5XX) XXX XX XX. Storage and display both run through NormalizePhoneDigits,
 * so they always agree.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace BRIVETIX.App.Helpers;

/// <summary>Ayarlar ekranı için sayısal giriş normalizasyonu ve görüntüleme maskeleri.</summary>
public static class SettingsInputMaskHelper
{
    /// <summary>
    /// \D matches every non-digit, so spaces, brackets, dashes and a plus sign are all removed.
    /// </summary>
    private static readonly Regex DigitsOnlyRegex = new(@"\D", RegexOptions.Compiled);

    public static string DigitsOnly(string? value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        return DigitsOnlyRegex.Replace(value, string.Empty);
    }

    /// <summary>Eklenti GLN alanı için en fazla 13 hane.</summary>
    public static string NormalizeGln(string? value)
    {
        string digits = DigitsOnly(value);
        return digits.Length > 13 ? digits[..13] : digits;
    }

    /// <summary>Türkiye cep numarasından başta 0'sız 10 haneli ham hale getirir.</summary>
    public static string NormalizePhoneDigits(string? value)
    {
        string digits = DigitsOnly(value);
        if (digits.Length == 0)
            return string.Empty;

        // A country code is dropped only when more than 10 digits remain. For example, "+90 532
        // 123 45 67" becomes 905321234567 and then 5321234567.
        if (digits.Length > 10 && digits.StartsWith("90", StringComparison.Ordinal))
            digits = digits[2..];

        // A trunk zero is dropped only from an 11-digit number, so 05321234567 becomes 5321234567.
        if (digits.Length == 11 && digits[0] == '0')
            digits = digits[1..];

        // Any remaining excess keeps the last 10 digits. Input shorter than 10 digits is returned
        // as it is.
        if (digits.Length > 10)
            digits = digits[^10..];

        return digits;
    }

    /// <summary>API alanı için standart 11 haneli format (05XXXXXXXXX).</summary>
    public static string NormalizePhoneForStorage(string? value)
    {
        string digits = NormalizePhoneDigits(value);
        return digits.Length == 0 ? string.Empty : $"0{digits}";
    }

    /// <summary>0(5XX) XXX XX XX görünümü.</summary>
    public static string FormatPhoneTrDisplay(string? value)
    {
        string digits = NormalizePhoneDigits(value);
        if (digits.Length == 0)
            return string.Empty;

        StringBuilder builder = new StringBuilder(17);
        builder.Append('0');
        builder.Append('(');
        // Partial input is formatted as far as it goes, so the mask grows as the user types. For
        // example, 53 gives "0(53" and 53212 gives "0(532) 12".
        builder.Append(digits.Length >= 3 ? digits[..3] : digits);

        if (digits.Length < 3)
            return builder.ToString();

        builder.Append(')');
        builder.Append(' ');
        builder.Append(digits.Length < 6 ? digits[3..] : digits[3..6]);

        if (digits.Length < 6)
            return builder.ToString();

        builder.Append(' ');
        builder.Append(digits.Length < 8 ? digits[6..] : digits[6..8]);

        if (digits.Length < 8)
            return builder.ToString();

        builder.Append(' ');
        // With exactly 8 digits, a trailing space is left, giving "0(532) 123 45 ". Ten digits
        // give "0(532) 123 45 67".
        builder.Append(digits.Length > 8 ? digits[8..] : string.Empty);

        return builder.ToString();
    }
}
