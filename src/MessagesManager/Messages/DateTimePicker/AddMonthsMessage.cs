/*
 * No payload: the message type alone tells a receiver what was requested.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class AddMonthsMessage : IMessageBase
    {
        #region Constructores
        public AddMonthsMessage()
        {
        }
        #endregion
    }
}
