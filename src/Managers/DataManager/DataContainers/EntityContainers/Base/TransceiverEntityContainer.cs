using Interfaces.ClassFactory;
using Interfaces.Communication;

namespace Managers.DataManager.DataContainers.EntityContainers.Base
{
    /// <summary>
    /// Base of the entity containers that keep no data of their own and forward every call to a
    /// dispatcher of one transceiver, generated from the class factory on first use.
    /// </summary>
    public abstract class TransceiverEntityContainer
    {
        private IClassFactory _ClassFactory;
        private ITransceiver _Transceiver;

        protected TransceiverEntityContainer(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        protected ITransceiver Transceiver
        {
            get
            {
                if (_Transceiver == null)
                {
                    _Transceiver = _ClassFactory.General.Communications.GenerateTransceiver();
                }
                return _Transceiver;
            }
        }

        /// <summary>
        /// Nothing is cached here, so there is nothing to clear.
        /// </summary>
        public void ClearData()
        {
        }
    }
}
