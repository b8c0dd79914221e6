/*
 * Declares the operations on a system's mechanical positions: a cancellable bulk load, create and
 * update by entity, and deletes by ids, either for one position or for the whole system.
 */
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IMechanicalPositionsTransceiverDispatcher
	{
		void CancelLoad();
		Task<IEntityList<IMechanicalPosition>> GetAllMechanicalPositionsByIDSystemAsync(int idInstallation, int idSystem);
		Task UpdateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition);
		Task CreateMechanicalPositionAsync(IMechanicalPosition mechanicalPosition);
		Task DeleteMechanicalPositionAsync(int idInstallation, int idSystem, int id);
		Task DeleteMechanicalPositionBySystemAsync(int idInstallation, int idSystem);
	}
}
