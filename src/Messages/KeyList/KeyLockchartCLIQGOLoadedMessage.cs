using Interfaces.Managers;

namespace Messages.KeyList
{
    /// <summary>
    /// Message with no data; its arrival alone tells receivers the event happened.
    /// </summary>
    public class KeyLockchartCLIQGOLoadedMessage : IMessageBase
    {
        public KeyLockchartCLIQGOLoadedMessage()
        { }
    }
}
