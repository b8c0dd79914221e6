/*
 * Adapts stopping customer data processing in ISystemsActions to the publishing-followed action
 * contract: ExecuteAsync sends the system's installation id and ID and yields an optional
 * publishing request to wait for, and GetPublishingRequestAsync awaits the lookup of a request by
 * id.
 */
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Optional;

namespace Heimdal.ClassFactories.Parts.Containers
{
    public class StopProcessingCustomerDataAction : ISystemActionFollowedByPublishing
    {
        private readonly ISystemsActions _systemsActions;

        public StopProcessingCustomerDataAction(ISystemsActions systemsActions)=>
            _systemsActions = systemsActions;

        public async Task<Option<PublishingRequestToWaitForDto>> ExecuteAsync(ISystem system) =>
            await _systemsActions.StopProcessingCustomerDataAsync(system.Ref_IDInstallation, system.ID);

        public async Task<Option<IPublishingRequest>> GetPublishingRequestAsync(int publishingRequestId) =>
            await _systemsActions.GetPublishingRequestAsync(publishingRequestId);
    }
}
