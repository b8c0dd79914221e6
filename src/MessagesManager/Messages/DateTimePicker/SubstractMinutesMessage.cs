/*
 * No data travels with this message; a receiver acts purely on its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class SubstractMinutesMessage : IMessageBase
    {
        #region Constructores
        public SubstractMinutesMessage()
        {
        }
        #endregion
    }
}
