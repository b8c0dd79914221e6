/*
 * Forwards publishing requests to the publishing dispatcher of a transceiver that is created on
 * first use and cached afterwards. The container holds no entity data, so ClearData has nothing to
 * release.
 */
namespace DataManager.DataContainers.EntityContainers.Specifics
{
    using System.Threading.Tasks;
    using Interfaces.ClassFactory;
    using Interfaces.Communication;
    using Interfaces.DataContainers.EntityContainers.Specifics;
    using Interfaces.Entities.PublishingRequests;

    public class PublishingEntityContainer : IPublishingEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        
        public PublishingEntityContainer(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        private IClassFactory  ClassFactory => _ClassFactory;

        /// <summary>
        /// Generated lazily through the class factory and reused for every later call, so no
        /// transceiver exists until the first publishing request.
        /// </summary>
        private ITransceiver Transceiver
        {
            get
            {
                if (_Transceiver == null)
                {
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }

                return _Transceiver;
            }
        }
        
        public Task PublishSystem(int idInstallation, int idSystem)
        {
            return Transceiver.PublishingDispatcher.PublishSystem(idInstallation, idSystem);
        }

        /// <summary>
        /// Takes no parameters and returns the dispatcher's summary without filtering it.
        /// </summary>
        public IPublishingRequestsSummary GetPublishingRequestsSummary()
        {
            return Transceiver.PublishingDispatcher.GetPublishingRequestsSummary();
        }

        public void ClearData()
        {
        }
    }
}
