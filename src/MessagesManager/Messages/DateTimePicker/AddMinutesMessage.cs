/*
 * Field-less IMessageBase implementation whose only information is its own type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class AddMinutesMessage : IMessageBase
    {
        #region Constructores
        public AddMinutesMessage()
        {
        }
        #endregion
    }
}
