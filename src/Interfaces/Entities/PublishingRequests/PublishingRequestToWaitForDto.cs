/*
 * Carries only the id of a publishing request, which is the optional result of the customer data
 * removal calls.
 */
namespace Interfaces.Entities.PublishingRequests
{
    public class PublishingRequestToWaitForDto
    {
        public int PublishingRequestId { get; set; }
    }
}
