/*
 * Parameterless message with no fields; only its type matters to receivers.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class StartUpdatingBootloaderMessage : IMessageBase
    {
        public StartUpdatingBootloaderMessage()
        {
        }
    }
}
