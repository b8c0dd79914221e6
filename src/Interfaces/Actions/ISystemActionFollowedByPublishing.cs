/*
 * Declares a system action that returns an optional publishing request id to wait for, plus a
 * lookup of that request by id that also returns an optional result.
 */
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface ISystemActionFollowedByPublishing
    {
        Task<Optional.Option<PublishingRequestToWaitForDto>> ExecuteAsync(ISystem system);
        Task<Optional.Option<IPublishingRequest>> GetPublishingRequestAsync(int publishingRequestId);
    }
}
