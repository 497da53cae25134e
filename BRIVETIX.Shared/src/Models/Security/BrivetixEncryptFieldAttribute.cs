namespace BRIVETIX.Shared.Models.Security;

/// <summary>
/// Marks a request property whose string value is encrypted field by field before it is sent.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class BrivetixEncryptFieldAttribute : Attribute;
