using Interfaces.Actions;
using Interfaces.ClassFactory;

namespace Actions.TransceiverActions
{
    /// <summary>
    /// Connects the program's transceiver to the server.
    /// </summary>
    public class TransceiverActions : ActionBase, ITransceiverActions
    {
        private readonly IClassFactory _classFactory;

        public TransceiverActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        public bool Connect()
        {
            return _classFactory.General.Communications.GenerateTransceiver().Connect();
        }
    }
}
