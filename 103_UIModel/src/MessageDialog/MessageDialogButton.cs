using Interfaces.UI.MessageDialog;
using Types.Dialogs;

namespace UIModel.MessageDialog
{
    /// <summary>
    /// A button of a message dialog; the class factory builds it with the "buttonType" value.
    /// </summary>
    public class MessageDialogButton : IMessageDialogButton
    {
        public MessageDialogButton(MessageDialogButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        public MessageDialogButtonType ButtonType { get; }

        public bool IsFocused { get; set; }
    }
}
