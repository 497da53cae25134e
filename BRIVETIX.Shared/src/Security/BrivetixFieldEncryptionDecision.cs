/*
 * A three-way choice with Default at zero, which is also the value an unset field of this enum
 * holds.
 */
namespace BRIVETIX.Shared.Security;

public enum BrivetixFieldEncryptionDecision
{
    Default = 0,
    Encrypt = 1,
    Skip = 2
}
