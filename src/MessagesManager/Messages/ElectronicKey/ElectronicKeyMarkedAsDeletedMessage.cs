using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicKey
{
    /// <summary>
    /// The key doesn't exist yet on the lock so this message is sent only to images
    /// </summary>
    public class ElectronicKeyMarkedAsDeletedMessage : IMessageBase
    {
        /// <summary>
        /// Held as the system entity so images can find the key they show.
        /// </summary>
        private IElectronicKey _ElectronicKey;

        public IElectronicKey ElectronicKey { get => _ElectronicKey; set => _ElectronicKey = value; }

        public ElectronicKeyMarkedAsDeletedMessage(IElectronicKey electronicKey)
        {
            _ElectronicKey = electronicKey;
        }
    }
}
