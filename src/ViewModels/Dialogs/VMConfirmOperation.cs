using System.Windows.Input;
using Commands;
using Interfaces.Managers;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.Dialogs;
using ViewModels.Base;

namespace ViewModels.Dialogs
{
    /// <summary>
    /// View model of the confirm-operation dialog: the operation is confirmed only once the user
    /// has typed the word that the dialog parameter holds. The answer is processed at once, so the
    /// dialog that waits for it has it when its show returns; that dialog closes the view.
    /// </summary>
    public class VMConfirmOperation : VMBase
    {
        public VMConfirmOperation(IMessageManager messageManager, IParameterManager parameterManager)
        {
            if (parameterManager.ExistsParameter<ConfirmOperationDialogParameter>())
            {
                ConfirmationWord = parameterManager.GetParameter<ConfirmOperationDialogParameter>().ConfirmationWord ?? "";
            }
            CmdConfirm = RelayCommand.CreateFrom(parameter => TypedWord == ConfirmationWord,
                                                 parameter => messageManager.Process(new ConfirmOperationDialogResultMessage(true)));
            CmdCancel = RelayCommand.CreateFrom(() => messageManager.Process(new ConfirmOperationDialogResultMessage(false)));
        }

        public string ConfirmationWord { get; } = "";

        public string TypedWord { get; set; } = "";

        public ICommand CmdConfirm { get; }

        public ICommand CmdCancel { get; }
    }
}
