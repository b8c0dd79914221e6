/*
 * Groups publishing requests into two settable lists, one holding processed requests and one
 * holding unprocessed requests.
 */
namespace Interfaces.Entities.PublishingRequests
{
    using System.Collections.Generic;

    public interface IPublishingRequestsSummary
    {
        List<IPublishingRequest> ProcessedRequests { get; set; }

        List<IPublishingRequest> UnprocessedRequests { get; set; }
    }
}
