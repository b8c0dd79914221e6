/*
 * Bundles what a message dialog needs: a MessageDialogType, a caption, body text and a button
 * collection. All four are set once by the constructor and exposed read-only.
 */
#region Using
using ParametersManager.Parameters.Base;
using Types.Views;
using Interfaces.UI.MessageDialog;
#endregion

namespace ParametersManager.Parameters.Dialogs
{
    public class MessageDialogParameter : BaseParameter
    {

        #region Properties

        public MessageDialogType MessageType { get { return _MessageType; } }
        public string Caption { get { return _Caption; } }
        public string Text { get { return _Text; } }
        public IMessageDialogButtonCollection Buttons { get { return _Buttons; } }

        private MessageDialogType _MessageType;
        private string _Caption;
        private string _Text;
        private IMessageDialogButtonCollection _Buttons;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the arguments as given; it keeps the button collection reference itself, so later
        /// changes to that collection show through Buttons.
        /// </summary>
        public MessageDialogParameter(MessageDialogType messageType, string caption, string text, IMessageDialogButtonCollection buttons)
        {
            _MessageType = messageType;
            _Caption = caption;
            _Text = text;
            _Buttons = buttons;
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
