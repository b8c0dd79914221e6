/*
 * Declares one asynchronous call that fetches statistics for one system of an installation.
 */
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IStatisticsTransceiverDispatcher
	{
		Task<ISystemStatistics> GetSystemStatisticsAsync(int idInstallation, int idSystem);
	}
}
