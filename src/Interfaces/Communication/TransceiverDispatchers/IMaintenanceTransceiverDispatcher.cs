/*
 * Declares one asynchronous call returning the list of maintenance windows to inform about.
 */
using System.Collections.Generic;
using Interfaces.Entities.Maintenance;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IMaintenanceTransceiverDispatcher
	{
		Task<List<IMaintenanceItem>> GetMaintenanceWindowsToInformAsync();
	}
}
