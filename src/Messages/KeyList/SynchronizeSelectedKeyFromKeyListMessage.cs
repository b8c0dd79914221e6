/*
 * Carries no data; its type alone identifies the key list selection sync event.
 */
using Interfaces.Managers;

namespace Messages.KeyList
{
    public class SynchronizeSelectedKeyFromKeyListMessage : IMessageBase
    {
        public SynchronizeSelectedKeyFromKeyListMessage() { }
    }
}
