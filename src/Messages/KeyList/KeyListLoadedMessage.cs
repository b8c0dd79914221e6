using Interfaces.Managers;

namespace Messages.KeyList
{
    /// <summary>
    /// Empty message: it carries nothing, and only its type is meaningful.
    /// </summary>
    public class KeyListLoadedMessage : IMessageBase
    {
        public KeyListLoadedMessage()
        { }
    }
}
