using System.Windows.Input;
using Commands;
using Interfaces.Managers;
using Interfaces.UI.EditConflict;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.Dialogs;
using Types.MessageDialog;
using ViewModels.Base;

namespace ViewModels.EditConflict
{
    /// <summary>
    /// View model of both edit-conflict views: shows the conflict item of the parameter and hands
    /// back the chosen result with the item's dialog id and view type, so that the dialog that
    /// asked takes it and closes the view.
    /// </summary>
    public class VMEditConflict : VMBase
    {
        public VMEditConflict(IMessageManager messageManager, IParameterManager parameterManager)
        {
            Item = parameterManager.GetParameter<EditConflictInformationParameter>().EditConflictItem;
            CmdResult = RelayCommand.CreateFrom(parameter => parameter is EditConflictDialogResult,
                                                parameter => messageManager.Process(new EditConflictDialogResultMessage((EditConflictDialogResult)parameter, Item.EditConflictDialogID, Item.ViewType)));
        }

        public IEditConflictItem Item { get; }

        /// <summary>
        /// Bound to each button, with the result as parameter.
        /// </summary>
        public ICommand CmdResult { get; }
    }
}
