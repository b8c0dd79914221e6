/*
 * Carries no fields, so a receiver can react to it only by checking its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class AddHoursMessage : IMessageBase
    {
        #region Constructores
        public AddHoursMessage()
        {
        }
        #endregion
    }
}
