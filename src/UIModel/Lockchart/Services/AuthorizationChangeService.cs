/*
 * Sends a batch of authorization changes to the key-accesses dispatcher for the installation and
 * system fixed at construction, running the blocking call on a thread-pool task.
 */
using OnlineSOs.Entities.Lockchart;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Communication.TransceiverDispatchers;

namespace UIModel.Lockchart.Services
{
	public class AuthorizationChangeService : IAuthorizationChangeService
	{
		private readonly int _installationId;
		private readonly int _systemId;
		private readonly IKeyAccessesTransceiverDispatcher _accessesDispatcher;

		public AuthorizationChangeService(int installationId, int systemId, IKeyAccessesTransceiverDispatcher accessesDispatcher)
		{
			_installationId = installationId;
			_systemId = systemId;
			_accessesDispatcher = accessesDispatcher;
		}

		/// <summary>
		/// The changes are copied into a List for the dispatcher. The task's bool is whatever
		/// UpdateAccess returns, and anything UpdateAccess throws surfaces when the task is
		/// awaited.
		/// </summary>
		public Task<bool> ChangeAuthorizations(IReadOnlyCollection<AuthorizationChangeDto> changes) => Task.Run(() =>
			_accessesDispatcher.UpdateAccess(_installationId, _systemId, changes.ToList()));
	}
}
