/*
 * Data-free IMessageBase message; a receiver recognises it by its type alone, since it holds no
 * fields.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class AddDaysMessage : IMessageBase
    {
        #region Constructores
        public AddDaysMessage()
        {
        }
        #endregion
    }
}
