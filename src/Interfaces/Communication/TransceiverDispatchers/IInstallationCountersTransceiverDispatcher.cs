/*
 * Declares asynchronous calls that return the next user, key holder, hand-out header and hand-out
 * item ids for an installation. A further call sets an installation's initial counters by id.
 */
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
    public interface IInstallationCountersTransceiverDispatcher
    {
        Task<int> GetNextIDUserAsync(int idInstallation);
        Task<int> GetNextIDKeyHolderAsync(int idInstallation);
        Task<int> GetNextIDHandOutInHeaderAsync(int idInstallation);
        Task<int> GetNextIDHandOutInItemAsync(int idInstallation);
        Task SetInitialInstallationCountersByIDAsync(int id);
    }
}
