/*
 * Opens the window for adding an electronic key range. When the command parameter is a
 * CmdParamsCreateKeyRange, it first stores a parameter carrying the selected key group id.
 */
using Commands.Base;
using Interfaces.Commands;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.Systems;
using Types.Views;

namespace Commands.Systems;

public class CmdCreateKeyRange : CmdBase
{
    #region Constructors

    public CmdCreateKeyRange()
    {
        _CanExecuteMethod = OnCanExecute;
        _ExecuteMethod = OnExecute;
    }

    #endregion Constructors

    #region Methods

    private static bool OnCanExecute(object parameter)
    {
        // With the expected parameter type, a key group must be selected and the system must not
        // be imported. Any other parameter, null included, leaves the command enabled and opens
        // the window without the stored parameter.
        if (parameter is CmdParamsCreateKeyRange cmdParams)
            return cmdParams.SelectedKeyGroupId.HasValue && !cmdParams.SystemContext.System.IsImported;
        else
            return true;
    }

    private void OnExecute(object parameter)
    {
        if (!OnCanExecute(parameter))
            return;

        if (parameter is CmdParamsCreateKeyRange cmdParams)
            ParameterManager.AddParameter(new ShowExpandElementsCardParameter("CWMElectronicKey", cmdParams.SelectedKeyGroupId.Value));

        MessageManager.Send(new OpenViewMessage(ViewType.AddElectronicKeyRangeWindow));
    }

    #endregion Methods
}
