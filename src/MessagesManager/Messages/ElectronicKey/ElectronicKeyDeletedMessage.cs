/*
 * Carries the deleted key as a ProgrammingElectronicKey from Types.Programming, fixed at
 * construction through a get-only property.
 */
using Interfaces.Managers;
using Types.Programming;

namespace MessagesManager.Messages.ElectronicKey
{
    public class ElectronicKeyDeletedMessage : IMessageBase
    {
        public ProgrammingElectronicKey Key { get; }

        public ElectronicKeyDeletedMessage(ProgrammingElectronicKey key)
        {
            Key = key;
        }
    }
}
