using System;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Optional;
using Polly.Timeout;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// Turns every failure into a RequestIssueException: an issue already found stays; a timeout
    /// leaves the request pending, to be published later; anything else is logged and told as a
    /// failed request.
    /// </summary>
    public class SystemActionFollowedByPublishingExceptionHandling : ISystemActionWithIssuePresentation
    {
        private readonly ISystemActionWithIssuePresentation _inner;
        private readonly IGeneralExceptionUtils _exceptionUtils;
        private readonly IIssueFactory _issueFactory;

        public SystemActionFollowedByPublishingExceptionHandling(ISystemActionWithIssuePresentation inner, IGeneralExceptionUtils exceptionUtils, IIssueFactory issueFactory)
        {
            _inner = inner;
            _exceptionUtils = exceptionUtils;
            _issueFactory = issueFactory;
        }

        public Task<Option<PublishingRequestToWaitForDto>> ExecuteAsync(ISystem system) => Handled(() => _inner.ExecuteAsync(system));

        public Task<Option<IPublishingRequest>> GetPublishingRequestAsync(int publishingRequestId) => Handled(() => _inner.GetPublishingRequestAsync(publishingRequestId));

        private async Task<T> Handled<T>(Func<Task<T>> call)
        {
            try
            {
                return await call();
            }
            catch (RequestIssueException)
            {
                throw;
            }
            catch (TimeoutRejectedException)
            {
                throw new RequestIssueException(_issueFactory.RequestPendingAndWillBePublishedLater());
            }
            catch (Exception e)
            {
                _exceptionUtils.LogException(e);
                throw new RequestIssueException(_issueFactory.RequestFailed());
            }
        }
    }
}
