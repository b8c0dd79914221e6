/*
 * Empty message type; no data comes with it, only its class identity.
 */
using Interfaces.Managers;
using Types.Entities.CLIQ;

namespace MessagesManager.Messages.Programming
{
    public class RestartProgrammingActionMessage : IMessageBase
    {
        public RestartProgrammingActionMessage()
        {
        }
    }
}
