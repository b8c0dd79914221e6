/*
 * Declares publishing actions: reading a publishing status summary, which takes no arguments, and
 * starting publication of one system.
 */
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;

namespace Interfaces.Actions
{
    public interface IPublishingActions
    {
        IPublishingRequestsSummary GetPublishingStatus();
        void PublishSystem(ISystem system);
    }
}
