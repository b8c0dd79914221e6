using Interfaces.Entities.PublishingRequests;
using Types.Entities.Misc;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// A published request passes; a failed one ends with the publishing failure, and one not
    /// published yet with the request left pending (which a retry may still get past).
    /// </summary>
    public class PublishingRequestStatusValidation : IPublishingRequestStatusValidation
    {
        private readonly IIssueFactory _issueFactory;

        public PublishingRequestStatusValidation(IIssueFactory issueFactory)
        {
            _issueFactory = issueFactory;
        }

        public void Validate(IPublishingRequest publishingRequest)
        {
            switch (publishingRequest.Status)
            {
                case PublishingRequestStatus.Published:
                case PublishingRequestStatus.Completed:
                    return;
                case PublishingRequestStatus.Failed:
                case PublishingRequestStatus.Canceled:
                    throw new RequestIssueException(_issueFactory.PublishingStageFailed());
                default:
                    throw new RequestIssueException(_issueFactory.RequestPendingAndWillBePublishedLater());
            }
        }
    }
}
