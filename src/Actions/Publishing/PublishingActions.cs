using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Entities.Systems;
using Interfaces.Services;

namespace Actions.Publishing
{
    /// <summary>
    /// Publishing a system to the server and reading how the publishing requests stand.
    /// </summary>
    public class PublishingActions : ViewActionsBase, IPublishingActions
    {
        public PublishingActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IPublishingRequestsSummary GetPublishingStatus()
        {
            return GetService<IPublishingService>().GetPublishingStatus();
        }

        public async void PublishSystem(ISystem system)
        {
            await GetService<IPublishingService>().PublishSystem(system.Ref_IDInstallation, system.ID);
        }
    }
}
