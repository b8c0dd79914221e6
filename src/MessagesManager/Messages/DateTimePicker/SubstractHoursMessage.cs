/*
 * Payload-free IMessageBase type, recognised only by its class, since it stores nothing.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class SubstractHoursMessage : IMessageBase
    {
        #region Constructores
        public SubstractHoursMessage()
        {
        }
        #endregion
    }
}
