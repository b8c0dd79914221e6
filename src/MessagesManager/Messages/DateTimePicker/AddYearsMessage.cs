/*
 * Holds no state; receivers tell it apart from the other date-step messages purely by type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class AddYearsMessage : IMessageBase
    {
        #region Constructores
        public AddYearsMessage()
        {
        }
        #endregion
    }
}
