/*
 * Declares the operations on a system's mechanical keys: a cancellable bulk load, create, update
 * and delete, lookup by mechanical position, and paired calls that set and clear the lost, broken
 * and deleted marks.
 */
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using System.Threading.Tasks;
using Types.Entities.Systems;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IMechanicalKeysTransceiverDispatcher
	{
		void CancelLoad();
		Task<IEntityList<IMechanicalKey>> GetAllMechanicalKeysByIDSystemAsync(int idInstallation, int idSystem);
		Task UpdateMechanicalKeyAsync(IMechanicalKey mechanicalKey);
		Task CreateMechanicalKeyAsync(IMechanicalKey mechanicalKey);
		Task DeleteMechanicalKeyAsync(int idInstallation, int idSystem, int id);
		Task SetKeyAsLostAsync(IMechanicalKey mechanicalKey);
		Task SetKeyAsNotLostAsync(IMechanicalKey mechanicalKey);
		Task SetKeyAsBrokenAsync(IMechanicalKey mechanicalKey);
		Task SetKeyAsNotBrokenAsync(IMechanicalKey mechanicalKey);
		/// <summary>
		/// Takes the key entity, whereas DeleteMechanicalKeyAsync takes ids;
		/// SetKeyAsNotDeletedAsync clears this mark.
		/// </summary>
		Task SetKeyAsDeletedAsync(IMechanicalKey mechanicalKey);
		Task SetKeyAsNotDeletedAsync(IMechanicalKey mechanicalKey);
		Task DeleteMechanicalKeyBySystemAsync(int idInstallation, int idSystem);
		Task<IEntityList<IMechanicalKey>> GetMechanicalKeysByIDMechanicalPositionAsync(int idInstallation, int idSystem, int idMechPos);
	}
}
