using System.Threading.Tasks;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Optional;
using Polly.Timeout;
using Polly.Wrap;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// The action runs once, within the request timeout; reading the publishing request is retried
    /// under the resilience policy, each read within the request timeout.
    /// </summary>
    public class ResilientSystemActionFollowedByPublishing : ISystemActionWithIssuePresentation
    {
        private readonly ISystemActionWithIssuePresentation _inner;
        private readonly TimeoutPolicy _requestTimeout;
        private readonly PolicyWrap _resilience;

        public ResilientSystemActionFollowedByPublishing(ISystemActionWithIssuePresentation inner, TimeoutPolicy requestTimeout, PolicyWrap resilience)
        {
            _inner = inner;
            _requestTimeout = requestTimeout;
            _resilience = resilience;
        }

        public Task<Option<PublishingRequestToWaitForDto>> ExecuteAsync(ISystem system)
            => _requestTimeout.ExecuteAsync(() => _inner.ExecuteAsync(system));

        public Task<Option<IPublishingRequest>> GetPublishingRequestAsync(int publishingRequestId)
            => _resilience.ExecuteAsync(() => _requestTimeout.ExecuteAsync(() => _inner.GetPublishingRequestAsync(publishingRequestId)));
    }
}
