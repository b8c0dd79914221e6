using Interfaces.Managers;

namespace Messages.KeyList
{
    /// <summary>
    /// Message with no fields or arguments; receiving its type is the whole signal.
    /// </summary>
    public class KeyListCLIQGOLoadedMessage : IMessageBase
    {
        public KeyListCLIQGOLoadedMessage()
        { }
    }
}
