namespace BRIVETIX.Shared.Models.Security;

/// <summary>
/// Rules that keep a field out of encryption whatever its DTO says: binary and non-text CLR types,
/// and string values that already carry base64 binary content (files, images).
/// </summary>
public static class BrivetixFieldEncryptionRules
{
    private const int MinBase64BinaryLength = 256;

    public static bool IsExcludedClrType(Type? clrType)
    {
        if (clrType is null)
            return false;

        var type = Nullable.GetUnderlyingType(clrType) ?? clrType;
        return type == typeof(byte[]) || type.IsValueType;
    }

    public static bool IsLikelyBase64BinaryContent(string? value)
    {
        if (string.IsNullOrEmpty(value))
            return false;

        if (value.StartsWith("data:", StringComparison.OrdinalIgnoreCase) &&
            value.Contains(";base64,", StringComparison.OrdinalIgnoreCase))
            return true;

        if (value.Length < MinBase64BinaryLength || value.Length % 4 != 0)
            return false;

        foreach (var ch in value)
        {
            if (!char.IsAsciiLetterOrDigit(ch) && ch is not ('+' or '/' or '='))
                return false;
        }

        return true;
    }
}
