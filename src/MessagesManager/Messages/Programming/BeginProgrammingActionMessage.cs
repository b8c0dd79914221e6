/*
 * Parameterless message with no fields; only its type has meaning.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class BeginProgrammingActionMessage : IMessageBase
    {
        public BeginProgrammingActionMessage()
        {
        }
    }
}
