namespace BRIVETIX.Shared.Models.Security;

/// <summary>
/// Marks a request property that is never encrypted, whatever the default is.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class BrivetixSkipFieldEncryptionAttribute : Attribute;
