using Interfaces.Managers;

namespace Messages.KeyList
{
    /// <summary>
    /// Parameterless message with no data; its type alone is the signal.
    /// </summary>
    public class KeyGroupKeyListLoadedMessage : IMessageBase
    {
        public KeyGroupKeyListLoadedMessage()
        { }
    }
}
