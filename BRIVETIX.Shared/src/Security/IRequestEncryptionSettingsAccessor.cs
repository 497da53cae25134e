/*
 * An interface with one method that returns the current request encryption runtime settings.
 */
namespace BRIVETIX.Shared.Security;

public interface IRequestEncryptionSettingsAccessor
{
    RequestEncryptionRuntimeSettings GetCurrent();
}
