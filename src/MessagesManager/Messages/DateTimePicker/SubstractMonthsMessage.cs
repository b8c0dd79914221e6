/*
 * Stateless IMessageBase implementation: the class identity is the entire content of the message.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class SubstractMonthsMessage : IMessageBase
    {
        #region Constructores
        public SubstractMonthsMessage()
        {
        }
        #endregion
    }
}
