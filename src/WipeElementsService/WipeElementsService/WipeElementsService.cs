/*
 * Wipes stored elements of a given type by passing the request to an entity container that is
 * looked up once, at construction, through the data manager. A transceiver is created from the
 * class factory only when first read.
 */
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.Communication;
using Interfaces.DataContainers.Specifics;
using Interfaces.Services;
using CustomExceptions.DataManager;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Types.Wipe;

namespace WipeElementsService.WipeElementsService
{
    public class WipeElementsService : IWipeElementsService
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;
        private IWipeElementsEntityContainer _EntityContainer;

        public WipeElementsService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            // A null result from this lookup is kept and only rejected when EntityContainer is
            // read.
            _EntityContainer = _ClassFactory.Managers.DataManager().GetDataContainer<IWipeElementsDataContainer>().GetEntityContainer<IWipeElementsEntityContainer>();
        }

        private IClassFactory ClassFactory => _ClassFactory;
        private IWipeElementsEntityContainer EntityContainer
        {
            get
            {
                // Throws DataContainerNotFoundException on every read while the lookup gave null.
                if (_EntityContainer == null)
                {
                    throw new DataContainerNotFoundException("WipeElementsEntityContainer");
                }
                return _EntityContainer;
            }
        }
        private ITransceiver Transceiver { get {
                if (_Transceiver == null)
                {
                    // Generated on the first read and reused afterwards.
                    _Transceiver = ClassFactory.General.Communications.GenerateTransceiver();
                }
                return _Transceiver; } }

        public Task WipeElementAsync(WipeElementType elementType)
        {
            // Returns the container's task directly, without awaiting it.
            return EntityContainer.WipeElementAsync(elementType);
        }

    }
}
