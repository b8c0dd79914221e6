using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicKey
{
    public class ElectronicKeyUpdatedMessage : IMessageBase
    {
        private IElectronicKey _ElectronicKey;
        /// <summary>
        /// Sent to the ElectronicKeyViewModel to update some private variables in the case the Lock doesn't support Ipcopen
        /// </summary>
        private bool _CLIQConnectChanged;

        public IElectronicKey ElectronicKey { get => _ElectronicKey; set => _ElectronicKey = value; }
        public bool CLIQConnectChanged { get => _CLIQConnectChanged; set => _CLIQConnectChanged = value; }

        /// <summary>
        /// The flag defaults to false, so callers that do not pass it report no change.
        /// </summary>
        public ElectronicKeyUpdatedMessage(IElectronicKey electronicKey, bool cliqConnectChanged = false)
        {
            _ElectronicKey = electronicKey;
            _CLIQConnectChanged = cliqConnectChanged;
        }
    }
}
