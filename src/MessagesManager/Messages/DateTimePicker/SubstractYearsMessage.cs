/*
 * Carries nothing beyond its type, so any receiver branches on the class alone.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.DateTimePicker
{
    public class SubstractYearsMessage : IMessageBase
    {
        #region Constructores
        public SubstractYearsMessage()
        {
        }
        #endregion
    }
}
