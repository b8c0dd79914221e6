using Interfaces.Managers;

namespace Messages.RemotePDList
{
    /// <summary>
    /// Parameterless message with no data; receiving its type is the signal.
    /// </summary>
    public class RemotePDListLoadedMessage : IMessageBase
    {
        public RemotePDListLoadedMessage()
        {
        }
    }
}
