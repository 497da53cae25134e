namespace BRIVETIX.Shared.Security;

/// <summary>
/// The request-encryption settings in force, as handed out by <see cref="IRequestEncryptionSettingsAccessor"/>.
/// </summary>
public sealed class RequestEncryptionRuntimeSettings;
