/*
 * Carries a UserType chosen by the sender and fixed at construction.
 */
using Interfaces.Managers;
using Types.Entities.Users;

namespace MessagesManager.Messages.Dialogs
{
    public class ShowMainViewMessage : IMessageBase
    {
        #region Atributos
        /// <summary>
        /// No setter exists, so a receiver always sees the value given to the constructor; the
        /// class does not validate it.
        /// </summary>
        private UserType _UserType;
        #endregion Atributos
        #region Constructores
        public ShowMainViewMessage(UserType userType)
        {
            _UserType = userType;
        }
        #endregion Constructores
        #region Propiedades
        public UserType UserType
        {
            get { return this._UserType; }
        }
        #endregion Propiedades

    }

}
