/*
 * Carries no data and takes no arguments; only its type tells receivers what happened.
 */
using Interfaces.Entities.Misc;
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class WrongPasswordDeleteFieldMessage : IMessageBase
    {
        #region Constructores
        public WrongPasswordDeleteFieldMessage()
        {
        }
        #endregion
    }
}
