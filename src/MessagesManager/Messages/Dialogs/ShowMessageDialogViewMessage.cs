/*
 * Describes a message dialog through a MessageDialogType, body text and a button collection, all
 * read-only after construction. The two constructors differ only in whether a default button is
 * chosen.
 */
using Interfaces.Managers;
using Interfaces.UI.MessageDialog;
using Types.Dialogs;
using Types.Views;

namespace MessagesManager.Messages.Dialogs
{
    public class ShowMessageDialogViewMessage : IMessageBase
    {
        #region Atributos
        private MessageDialogType _MessageType;
        private IMessageDialogButtonCollection _Buttons;
        private string _Caption = "";
        private string _Text = "";
        #endregion Atributos
        #region Constructores
        public ShowMessageDialogViewMessage(MessageDialogType msgType, string text, IMessageDialogButtonCollection buttons)
        {
            _MessageType = msgType;
            _Text = text;
            _Buttons = buttons;
        }
        /// <summary>
        /// Calls SetDefaultButton on the collection before the message is handed out. A null
        /// buttons argument makes this call throw, whereas the three-argument constructor simply
        /// stores null.
        /// </summary>
        public ShowMessageDialogViewMessage(MessageDialogType msgType, string text, IMessageDialogButtonCollection buttons, MessageDialogButtonType defaultButton)
        {
            _MessageType = msgType;
            _Text = text;
            _Buttons = buttons;
            _Buttons.SetDefaultButton(defaultButton);
        }
        #endregion
        #region Propiedades
        public MessageDialogType MessageType
        {
            get { return _MessageType; }
        }
        public string Text
        {
            get { return _Text; }
        }
        public string Caption
        {
            get { return _Caption; }
        }
        public IMessageDialogButtonCollection Buttons
        {
            get { return _Buttons; }
        }
        #endregion
    }
}
