/*
 * Empty message; with no fields, its type is the only thing a receiver can inspect.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class SubstractDaysMessage : IMessageBase
    {
        #region Constructores
        public SubstractDaysMessage()
        {
        }
        #endregion
    }
}
