using System.Collections.ObjectModel;
using System.Windows.Input;
using Commands;
using Interfaces.Managers;
using Interfaces.UI.MessageDialog;
using MessagesManager.Messages.Dialogs;
using Types.Dialogs;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.Dialogs
{
    /// <summary>
    /// View model of the message dialog: shows the text, caption and buttons it is given, and
    /// hands back the button the user pressed.
    /// </summary>
    public class VMMessage : VMBase
    {
        private readonly IMessageManager _messageManager;
        private MessageDialogType _messageType;
        private string _caption = "";
        private string _text = "";
        private ObservableCollection<IMessageDialogButton> _buttons = new ObservableCollection<IMessageDialogButton>();

        public VMMessage(IMessageManager messageManager)
        {
            _messageManager = messageManager;
            CmdButtonPressed = RelayCommand.CreateFrom(parameter => parameter is MessageDialogButtonType,
                                                       parameter => ButtonPressed((MessageDialogButtonType)parameter));
        }

        public MessageDialogType MessageType
        {
            get => _messageType;
            set { _messageType = value; Changed(nameof(MessageType)); }
        }

        public string Caption
        {
            get => _caption;
            set { _caption = value; Changed(nameof(Caption)); }
        }

        public string Text
        {
            get => _text;
            set { _text = value; Changed(nameof(Text)); }
        }

        public ObservableCollection<IMessageDialogButton> Buttons
        {
            get => _buttons;
            set { _buttons = value; Changed(nameof(Buttons)); }
        }

        /// <summary>
        /// Bound to each button, with the button's type as parameter.
        /// </summary>
        public ICommand CmdButtonPressed { get; }

        /// <summary>
        /// The result is processed at once, so the dialog that waits for it has it before the
        /// view is closed.
        /// </summary>
        public void ButtonPressed(MessageDialogButtonType buttonType)
        {
            _messageManager.Process(new MessageDialogResultMessage(buttonType));
            _messageManager.Send(new CloseViewMessage(ViewType.MessageDialog));
        }
    }
}
