/*
 * Argument-free IMessageBase message; nothing but its type is passed along.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Dialogs
{
    public class CloseAllViewsMessage : IMessageBase
    {
        public CloseAllViewsMessage()
        {
        }
    }
}
