/*
 * Hands out the next id for key holders, hand-out headers, hand-out items and users, each scoped
 * to one installation, and sets the initial counters for an installation id.
 */
using Interfaces.Services.Installations;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IInstallationCountersEntityContainer
    {
        void ClearData();

        Task<int> GetNextIDKeyHolderAsync(int idInstallation);

        Task<int> GetNextIDHandOutInHeaderAsync(int idInstallation);

        Task<int> GetNextIDHandOutInItemAsync(int idInstallation);

        Task<int> GetNextIDUserAsync(int idInstallation);

        Task SetInitialInstallationCountersByIDAsync(int id);
    }
}
