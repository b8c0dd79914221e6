/*
 * Empty message that is distinct by type from BeginProgrammingActionMessage.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class BeginProgrammingMessage : IMessageBase
    {
        public BeginProgrammingMessage()
        {
        }
    }
}
