using Interfaces.Actions;
using Interfaces.ClassFactory;

namespace Actions.TransceiverActions
{
    /// <summary>
    /// Connects the program's transceiver to the server.
    /// </summary>
    public class TransceiverActions : ActionBase, ITransceiverActions
    {
        public bool Connect()
        {
            return IoCContainer.IoC.Resolve<IClassFactory>().General.Communications.GenerateTransceiver().Connect();
        }
    }
}
