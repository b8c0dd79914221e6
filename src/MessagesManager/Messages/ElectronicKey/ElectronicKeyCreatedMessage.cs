/*
 * Carries one IElectronicKey, which the constructor assigns to a get-only property, so it cannot
 * be replaced afterwards.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicKey
{
    public class ElectronicKeyCreatedMessage : IMessageBase
    {
        public ElectronicKeyCreatedMessage(IElectronicKey electronicKey)
        {
            this.ElectronicKey = electronicKey;
        }

        public IElectronicKey ElectronicKey { get; }
    }
}
