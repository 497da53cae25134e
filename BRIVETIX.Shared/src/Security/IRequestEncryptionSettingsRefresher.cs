/*
 * An async hook that takes a systemAd value and a cancellation token, which defaults to none.
 */
using System.Threading;
using System.Threading.Tasks;

namespace BRIVETIX.Shared.Security;

public interface IRequestEncryptionSettingsRefresher
{
    Task OnGenelAyarUpdatedAsync(string systemAd, CancellationToken cancellationToken = default);
}
