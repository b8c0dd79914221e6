using System.Collections.ObjectModel;
using System.Windows.Input;
using Commands;
using Interfaces.Managers;
using Interfaces.UI.MessageDialog;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.Dialogs;
using Types.Dialogs;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.Dialogs
{
    /// <summary>
    /// View model of the message dialog: shows the type, caption, text and buttons that the
    /// message dialog parameter holds when it is made, and hands back the button the user pressed.
    /// </summary>
    public class VMMessage : VMBase
    {
        private readonly IMessageManager _messageManager;

        public VMMessage(IMessageManager messageManager, IParameterManager parameterManager)
        {
            _messageManager = messageManager;
            CmdButtonPressed = RelayCommand.CreateFrom(parameter => parameter is MessageDialogButtonType,
                                                       parameter => ButtonPressed((MessageDialogButtonType)parameter));
            if (parameterManager.ExistsParameter<MessageDialogParameter>())
            {
                var dialog = parameterManager.GetParameter<MessageDialogParameter>();
                MessageType = dialog.MessageType;
                Caption = dialog.Caption;
                Text = dialog.Text;
                Buttons = dialog.Buttons?.Buttons ?? Buttons;
            }
        }

        public MessageDialogType MessageType { get; }

        public string Caption { get; } = "";

        public string Text { get; } = "";

        public ObservableCollection<IMessageDialogButton> Buttons { get; } = new ObservableCollection<IMessageDialogButton>();

        /// <summary>
        /// Bound to each button, with the button's type as parameter.
        /// </summary>
        public ICommand CmdButtonPressed { get; }

        /// <summary>
        /// The result is processed at once, so the dialog that waits for it has it before the
        /// view is closed.
        /// </summary>
        private void ButtonPressed(MessageDialogButtonType buttonType)
        {
            _messageManager.Process(new MessageDialogResultMessage(buttonType));
            _messageManager.Send(new CloseViewMessage(ViewType.MessageDialog));
        }
    }
}
