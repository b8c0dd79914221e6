using Interfaces.UI.MessageDialog;
using Types.Dialogs;
using UIModel.Base;

namespace UIModel.MessageDialog
{
    /// <summary>
    /// One button of a message dialog; the focused one is the default.
    /// </summary>
    public class MessageDialogButton : UIBase, IMessageDialogButton
    {
        private bool _IsFocused;

        public MessageDialogButton(MessageDialogButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        public MessageDialogButtonType ButtonType { get; }

        public bool IsFocused
        {
            get { return _IsFocused; }
            set
            {
                _IsFocused = value;
                Changed(nameof(IsFocused));
            }
        }
    }
}
