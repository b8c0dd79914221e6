using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Services.Installations;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's InstallationCountersDispatcher.
    /// </summary>
    public class InstallationCountersEntityContainer : TransceiverEntityContainer, IInstallationCountersEntityContainer
    {
        public InstallationCountersEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public Task<int> GetNextIDKeyHolderAsync(int idInstallation)
        {
            return Transceiver.InstallationCountersDispatcher.GetNextIDKeyHolderAsync(idInstallation);
        }

        public Task<int> GetNextIDHandOutInHeaderAsync(int idInstallation)
        {
            return Transceiver.InstallationCountersDispatcher.GetNextIDHandOutInHeaderAsync(idInstallation);
        }

        public Task<int> GetNextIDHandOutInItemAsync(int idInstallation)
        {
            return Transceiver.InstallationCountersDispatcher.GetNextIDHandOutInItemAsync(idInstallation);
        }

        public Task<int> GetNextIDUserAsync(int idInstallation)
        {
            return Transceiver.InstallationCountersDispatcher.GetNextIDUserAsync(idInstallation);
        }

        public Task SetInitialInstallationCountersByIDAsync(int id)
        {
            return Transceiver.InstallationCountersDispatcher.SetInitialInstallationCountersByIDAsync(id);
        }
    }
}
