/*
 * Sends a wipe request for one element type to the wipe-elements dispatcher of a transceiver that
 * is created lazily and cached; nothing is stored locally.
 */
namespace DataManager.DataContainers.EntityContainers.Specifics
{
    using System.Threading.Tasks;
    using Interfaces.ClassFactory;
    using Interfaces.Communication;
    using Interfaces.DataContainers.EntityContainers.Specifics;
    using Types.Wipe;

    public class WipeElementsEntityContainer : IWipeElementsEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;

        
        public WipeElementsEntityContainer(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        private IClassFactory ClassFactory => _ClassFactory;

        /// <summary>
        /// Created on first access, so no transceiver is generated until a wipe is requested.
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

        /// <summary>
        /// Returns the dispatcher's own Task, so awaiting it waits for the dispatcher's wipe
        /// operation.
        /// </summary>
        public Task WipeElementAsync(WipeElementType elementType)
        {
            return Transceiver.WipeElementsDispatcher.WipeElementAsync(elementType);
        }

        /// <summary>
        /// Empty because this container keeps no state.
        /// </summary>
        public void ClearData()
        {
        }
    }
}
