/*
 * Reports one MessageDialogButtonType, which the constructor sets and which is read-only
 * afterwards.
 */
using Interfaces.Managers;
using Types.Dialogs;

namespace MessagesManager.Messages.Dialogs
{
    public class MessageDialogResultMessage : IMessageBase
    {
        #region Atributos
        /// <summary>
        /// Holds whatever button value is passed; the class does not check it against any button
        /// collection.
        /// </summary>
        private MessageDialogButtonType _ButtonType;
        #endregion Atributos
        #region Constructores
        public MessageDialogResultMessage(MessageDialogButtonType buttonType)
        {
            _ButtonType = buttonType;
        }
        #endregion
        #region Propiedades
        public MessageDialogButtonType ButtonType
        {
            get { return _ButtonType; }
        }
        #endregion

    }


}
