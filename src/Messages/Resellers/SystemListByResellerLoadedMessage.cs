using Interfaces.Managers;

namespace Messages.Resellers
{
    /// <summary>
    /// Parameterless message with no data; its type alone is the signal.
    /// </summary>
    public class SystemListByResellerLoadedMessage : IMessageBase
    {
        public SystemListByResellerLoadedMessage()
		{
		}
    }
}
