using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.Shared.Models.Security;

namespace BRIVETIX.Shared.Security;

/// <summary>
/// Resolves optional per-DTO field-encryption metadata from <see cref="BrivetixEncryptFieldAttribute"/> and
/// <see cref="BrivetixSkipFieldEncryptionAttribute"/> on public instance properties.
/// </summary>
public static class BrivetixFieldEncryptionMetadataRegistry
{
    private static readonly Lazy<Dictionary<Type, DtoFieldProfile>> Profiles = new(LoadProfiles);

    public static BrivetixFieldEncryptionDecision GetDecision(
        Type? owningType,
        string jsonPropertyName,
        Type propertyClrType,
        string? value)
    {
        if (BrivetixFieldEncryptionRules.IsExcludedClrType(propertyClrType))
            return BrivetixFieldEncryptionDecision.Skip;

        if (!string.IsNullOrEmpty(value) && BrivetixFieldEncryptionRules.IsLikelyBase64BinaryContent(value))
            return BrivetixFieldEncryptionDecision.Skip;

        if (owningType is not null && Profiles.Value.TryGetValue(owningType, out var profile))
            return profile.GetDecision(jsonPropertyName);

        return BrivetixFieldEncryptionDecision.Default;
    }

    public static Type? ResolvePropertyType(Type? owningType, string jsonPropertyName)
    {
        if (owningType is null)
            return null;

        if (!Profiles.Value.TryGetValue(owningType, out var profile))
            return null;

        return profile.ResolveClrPropertyType(jsonPropertyName);
    }

    public static Type? ResolveElementType(Type? collectionType)
    {
        if (collectionType is null)
            return null;

        if (collectionType.IsArray)
            return collectionType.GetElementType();

        if (collectionType.IsGenericType)
        {
            var args = collectionType.GetGenericArguments();

            if (args.Length == 1)
                return args[0];
        }

        return null;
    }

    private static Dictionary<Type, DtoFieldProfile> LoadProfiles()
    {
        var map = new Dictionary<Type, DtoFieldProfile>();

        foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
        {
            if (asm.IsDynamic)
                continue;

            var name = asm.GetName().Name;

            if (name is null || !name.StartsWith("BRIVETIX.", StringComparison.Ordinal))
                continue;

            try
            {
                foreach (var type in asm.GetExportedTypes())
                    map[type] = DtoFieldProfile.FromType(type);
            }
            catch (ReflectionTypeLoadException)
            {
            }
        }

        return map;
    }

    private static string JsonPropertyName(PropertyInfo property)
    {
        var jsonName = property
            .GetCustomAttribute<JsonPropertyNameAttribute>()
            ?.Name;

        if (!string.IsNullOrWhiteSpace(jsonName))
            return jsonName;

        return JsonNamingPolicy.CamelCase.ConvertName(property.Name);
    }

    private sealed class DtoFieldProfile
    {
        private readonly Dictionary<string, FieldRule> _fields;
        private readonly bool _optIn;

        private DtoFieldProfile(Dictionary<string, FieldRule> fields, bool optIn)
        {
            _fields = fields;
            _optIn = optIn;
        }

        public BrivetixFieldEncryptionDecision GetDecision(string jsonPropertyName)
        {
            if (!_fields.TryGetValue(jsonPropertyName, out var rule))
                return BrivetixFieldEncryptionDecision.Default;

            if (rule.Skip || BrivetixFieldEncryptionRules.IsExcludedClrType(rule.ClrType))
                return BrivetixFieldEncryptionDecision.Skip;

            if (rule.Encrypt)
                return BrivetixFieldEncryptionDecision.Encrypt;

            // A DTO that flags any field sends its other fields plain.
            return _optIn ? BrivetixFieldEncryptionDecision.Skip : BrivetixFieldEncryptionDecision.Default;
        }

        public Type? ResolveClrPropertyType(string jsonPropertyName)
        {
            return _fields.TryGetValue(jsonPropertyName, out var rule) ? rule.ClrType : null;
        }

        public static DtoFieldProfile FromType(Type type)
        {
            var fields = new Dictionary<string, FieldRule>(StringComparer.OrdinalIgnoreCase);
            var optIn = false;

            foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var encrypt = prop.GetCustomAttribute<BrivetixEncryptFieldAttribute>() is not null;
                var skip = prop.GetCustomAttribute<BrivetixSkipFieldEncryptionAttribute>() is not null;

                if (encrypt)
                    optIn = true;

                fields[JsonPropertyName(prop)] = new FieldRule(prop.PropertyType, encrypt, skip);
            }

            return new DtoFieldProfile(fields, optIn);
        }

        private sealed record FieldRule(Type ClrType, bool Encrypt, bool Skip);
    }
}
