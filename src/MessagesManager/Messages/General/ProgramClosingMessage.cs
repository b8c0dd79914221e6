/*
 * Carries nothing; its type alone is what receivers can test.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class ProgramClosingMessage : IMessageBase
    {
        public ProgramClosingMessage()
        {
        }

    }
}
