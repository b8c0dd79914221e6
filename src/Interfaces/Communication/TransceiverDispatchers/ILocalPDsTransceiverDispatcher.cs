/*
 * Declares a cancellable bulk load and the create, update and delete calls for a system's local
 * PDs, including a delete of all local PDs of one system.
 */
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface ILocalPDsTransceiverDispatcher
	{
		void CancelLoad();
		Task<IEntityList<ILocalPD>> GetAllLocalPDsByIDSystemAsync(int idInstallation, int idSystem);
		Task UpdateLocalPDAsync(ILocalPD localPD);
		Task CreateLocalPDAsync(ILocalPD localPD);
		Task DeleteLocalPDAsync(int idInstallation, int idSystem, int id);
		Task DeleteLocalPDsBySystemAsync(int idInstallation, int idSystem);
	}
}
