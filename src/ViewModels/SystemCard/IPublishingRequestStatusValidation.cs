using Interfaces.Entities.PublishingRequests;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// Throws a RequestIssueException unless the publishing request has been published.
    /// </summary>
    public interface IPublishingRequestStatusValidation
    {
        void Validate(IPublishingRequest publishingRequest);
    }
}
