/*
 * Saves installation, user and computer setup data, together with a mode, through the setup
 * options actions. The action manager comes from the IoC container. Saving is refused while the
 * parameters' BehaviourMode is CreateNewItem, and OnExecute repeats that check before it saves.
 */
using Commands.Base;
using Commands.CmdParameters.SetupOptions;
using Interfaces.ClassFactory;
using IoCContainer;

namespace Commands.SetupOptions
{
    public class CmdSaveSetupOptionsAndClose : CmdBase
    {
        public CmdSaveSetupOptionsAndClose()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            // --> Warning: This function must not directly execute any code

            if (parameter == null)
                return false;

            // Only CreateNewItem blocks the command. Every other UIBehaviour value lets it run.
            if (((CmdParamsSaveSetupOptionsAndClose)parameter).BehaviourMode ==
                Types.General.UIBehaviour.CreateNewItem)
                return false;

            return true;
        }

      

        public void OnExecute(object parameter)
        {
                if (OnCanExecute(parameter) == false)
                    return;

            var cmdParams = (CmdParamsSaveSetupOptionsAndClose) parameter;


            // The action manager is resolved from the IoC container on every execution. The save
            // receives Mode, which is a separate property from the BehaviourMode checked in
            // OnCanExecute.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().SetupOptionsActions.SaveSetupOptions(
                cmdParams.InstallationSetupData,
                cmdParams.UserSetupData,
                cmdParams.ComputerSetupData,
                cmdParams.Mode);
        }

        #endregion
    }
}
