/*
 * Declares publishing a system asynchronously and reading a summary of publishing requests
 * synchronously.
 */
using System.Threading.Tasks;
using Interfaces.Entities.PublishingRequests;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IPublishingTransceiverDispatcher
	{
		Task PublishSystem(int idInstallation, int idSystem);
		IPublishingRequestsSummary GetPublishingRequestsSummary();
	}
}
