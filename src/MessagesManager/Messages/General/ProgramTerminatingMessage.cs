/*
 * Field-less message, kept as a type separate from ProgramClosingMessage.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class ProgramTerminatingMessage : IMessageBase
    {
        public ProgramTerminatingMessage()
        {
        }
    }
}
