/*
 * Field-less message; receivers can only recognise it by its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class EndUpdatingBootloaderMessage : IMessageBase
    {
        public EndUpdatingBootloaderMessage()
        {
        }
    }
}
