/*
 * Declares the EULA calls: checking and setting whether a user of an installation has read the
 * EULA, and fetching the EULA files.
 */
using Interfaces.Entities.Misc;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IOthersTransceiverDispatcher
	{
		Task<IEULAManagementItem> CheckUserHasReadEULAAsync(int idInstallation, int idUser);
		Task SetUserHasReadEULAAsync(int idInstallation, int idUser);
		Task<IEULAManagementItem> GetEULAFilesAsync();
	}
}
