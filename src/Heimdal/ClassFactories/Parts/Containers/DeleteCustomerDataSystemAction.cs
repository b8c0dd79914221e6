/*
 * Adapts customer data deletion in ISystemsActions to the publishing-followed action contract:
 * ExecuteAsync sends the system's installation id and ID and yields an optional publishing request
 * to wait for, and GetPublishingRequestAsync looks such a request up by its id.
 */
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Optional;

namespace Heimdal.ClassFactories.Parts.Containers
{
    public class DeleteCustomerDataSystemAction : ISystemActionFollowedByPublishing
    {
        private readonly ISystemsActions _systemsActions;

        public DeleteCustomerDataSystemAction(ISystemsActions systemsActions)=> 
            _systemsActions = systemsActions;

        public async Task<Option<PublishingRequestToWaitForDto>> ExecuteAsync(ISystem system) => 
            await _systemsActions.DeleteCustomerDataAsync(system.Ref_IDInstallation, system.ID);

        public Task<Option<IPublishingRequest>> GetPublishingRequestAsync(int publishingRequestId) => 
            _systemsActions.GetPublishingRequestAsync(publishingRequestId);
    }
}
