using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.PublishingRequests;
using Interfaces.Services;

namespace PublishingServices
{
    /// <summary>
    /// Performs tasks using Publishing related services.
    /// </summary>
    /// <seealso cref="Interfaces.Services.IPublishingService" />
    public class PublishingService : IPublishingService
    {
        #region Properties

        private IClassFactory ClassFactory => _ClassFactory;
        private IClassFactory _ClassFactory;

        private IPublishingEntityContainer Container => _Container;
        private IPublishingEntityContainer _Container;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="PublishingService"/> class.
        /// </summary>
        /// <param name="classFactory">The class factory.</param>
        public PublishingService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            // The entity container is resolved once here and reused by every call, so the data
            // layer must already be available when the service is built. A null class factory
            // throws here rather than on first use.
            _Container = classFactory.Managers.DataManager().GetDataContainer<IPublishingDataContainer>().GetEntityContainer<IPublishingEntityContainer>();
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Get a summary of the current publishing status.
        /// </summary>
        /// <returns>The summary.</returns>
        public IPublishingRequestsSummary GetPublishingStatus()
        {
            var publishingRequestsSummary = new DataModel.PublishingRequests.PublishingRequestsSummary();

            // The summary comes straight from the container, with nothing added by this service.
            return Container.GetPublishingRequestsSummary();
        }

        /// <summary>
        /// Publish a system.
        /// </summary>
        /// <param name="installationId">The installation to publish under</param>
        /// <param name="systemId">The system to publish</param>
        /// <returns>The publishing task.</returns>
        public Task PublishSystem(int installationId, int systemId)
        {
            // The container's task is passed back without awaiting it, so callers must await it to
            // learn when publishing finishes and to see any failure.
            return Container.PublishSystem(installationId, systemId);
        }

        #endregion
    }
}
