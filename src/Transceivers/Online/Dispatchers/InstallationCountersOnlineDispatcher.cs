using System;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;

namespace Transceivers.Online.Dispatchers
{
    /// <summary>
    /// The installation counters. No service contract of the online services offers an operation
    /// for them, so every call fails with NotSupportedException naming the missing operation.
    /// </summary>
    public class InstallationCountersOnlineDispatcher : IInstallationCountersTransceiverDispatcher
    {
        public InstallationCountersOnlineDispatcher(IClassFactory classFactory)
        {
        }

        public Task<int> GetNextIDUserAsync(int idInstallation) => throw Missing("GetNextIDUser");

        public Task<int> GetNextIDKeyHolderAsync(int idInstallation) => throw Missing("GetNextIDKeyHolder");

        public Task<int> GetNextIDHandOutInHeaderAsync(int idInstallation) => throw Missing("GetNextIDHandOutInHeader");

        public Task<int> GetNextIDHandOutInItemAsync(int idInstallation) => throw Missing("GetNextIDHandOutInItem");

        public Task SetInitialInstallationCountersByIDAsync(int id) => throw Missing("SetInitialInstallationCountersByID");

        private static NotSupportedException Missing(string operation) =>
            new NotSupportedException("The installation counters service offers no operation " + operation + ".");
    }
}
