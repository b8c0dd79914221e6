/*
 * Declares per-system counter calls: loading the counters, fetching the next id for mechanical
 * positions, mechanical keys and cylinders, creating default counters (with a separate CWM
 * variant), updating and deleting them, and cancelling a running load.
 */
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface ISystemCountersTransceiverDispatcher
	{
		void CancelLoad();
		Task<ISystemCounters> GetSystemCountersByIDAsync(int idInstallation, int idSystem);
		Task<int> GetNextIDMechanicalPositionAsync(int idInstallation, int idSystem);
		Task<int> GetNextIDMechanicalKeyAsync(int idInstallation, int idSystem);
		Task<int> GetNextIDCylinderAsync(int idInstallation, int idSystem);
		Task CreateDefaultSystemCountersAsync(int idInstallation, int idSystem);
		Task CreateDefaultSystemCountersCWMAsync(int idInstallation, int idSystem);
		Task DeleteSystemCountersBySystemAsync(int idInstallation, int idSystem);
		Task UpdateSystemCountersAsync(ISystemCounters systemCounters);
	}
}
