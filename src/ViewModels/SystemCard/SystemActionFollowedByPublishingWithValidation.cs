using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Optional;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// Validates the status of each publishing request read.
    /// </summary>
    public class SystemActionFollowedByPublishingWithValidation : ISystemActionWithIssuePresentation
    {
        private readonly ISystemActionFollowedByPublishing _inner;
        private readonly IPublishingRequestStatusValidation _validation;

        public SystemActionFollowedByPublishingWithValidation(ISystemActionFollowedByPublishing inner, IPublishingRequestStatusValidation validation)
        {
            _inner = inner;
            _validation = validation;
        }

        public Task<Option<PublishingRequestToWaitForDto>> ExecuteAsync(ISystem system) => _inner.ExecuteAsync(system);

        public async Task<Option<IPublishingRequest>> GetPublishingRequestAsync(int publishingRequestId)
        {
            var request = await _inner.GetPublishingRequestAsync(publishingRequestId);
            request.MatchSome(_validation.Validate);
            return request;
        }
    }
}
