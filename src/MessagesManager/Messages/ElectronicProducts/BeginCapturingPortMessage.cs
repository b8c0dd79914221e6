/*
 * Parameterless IMessageBase message with no fields; its type is the signal.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts
{
    public class BeginCapturingPortMessage : IMessageBase
    {
        public BeginCapturingPortMessage()
        {
        }
    }
}
