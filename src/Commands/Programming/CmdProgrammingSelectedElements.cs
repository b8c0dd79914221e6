/*
 * Opens the combined programming card for the system held in a
 * CmdParamsProgrammingSelectedElements parameter. LockchartUnsavedDataDialog first decides whether
 * programming may go ahead. CLIQGo systems get the CLIQ Go card, ECuLock and CKey systems get the
 * CWM card, and OnCanExecute refuses every other system type. _inProgress disables the command
 * while an execution awaits the dialog or the card, and SetProgress makes bound controls
 * re-evaluate that state.
 */
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Strings;
using Types;
using Types.Dialogs;
using Types.Entities.CLIQ;
using Types.Entities.General;
using Types.Entities.Systems;
using Types.Views;
using Commands.Base;
using Commands.CmdParameters.Programming;

namespace Commands.Programming
{
    public class CmdProgrammingSelectedElements : CmdBase
    {
        //  ------------------------------------------------------------------------------------------
        //  Data Members
        //  ------------------------------------------------------------------------------------------

        private bool _inProgress;

        //  ------------------------------------------------------------------------------------------
        //  Constructors
        //  ------------------------------------------------------------------------------------------

        public CmdProgrammingSelectedElements()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        //  ------------------------------------------------------------------------------------------
        //  Methods
        //  ------------------------------------------------------------------------------------------

        private bool OnCanExecute(object parameter)
        {
            // Refuses any parameter while an earlier execution is still running, so a second
            // execution cannot start before the first finishes.
            if (_inProgress)
            {
                return false;
            }

            if (parameter == null)
            {
                return false;
            }

            // A non-null parameter of any other type makes this cast throw InvalidCastException.
            var Param = (CmdParamsProgrammingSelectedElements)parameter;

            if (Param.SystemContext == null)
            {
                return false;
            }

            if (!SystemCanBeProgrammed(Param.SystemContext.System.SystemType))
            {
                return false;
            }

            return true;
        }

        private async void OnExecute(object parameter)
        {
            try
            {
                // This guard must run before SetProgress(true). In the reverse order _inProgress
                // would already be set and the command would always reject itself.
                if (!OnCanExecute(parameter))
                {
                    return;
                }

                SetProgress(true);

                var param = (CmdParamsProgrammingSelectedElements)parameter;

                var unsavedDataDialog = new LockchartUnsavedDataDialog(ClassFactory.Dialogs.GenerateMessageDialog());

                // If the dialog reports that programming may not proceed, the method returns
                // early, and the finally block still clears the progress flag.
                if (!await unsavedDataDialog.CanProgram(param.SystemContext))
                {
                    return;
                }

                // These cases must match SystemCanBeProgrammed, so a newly programmable system
                // type has to be added to both switches.
                switch (param.SystemContext.System.SystemType)
                {
                    case SystemType.CLIQGo:
                        await ClassFactory.Managers.ActionManager().ProgrammingActions.ShowCLIQGoCombinedProgrammingCard();
                        break;
                    case SystemType.ECuLock:
                    case SystemType.CKey:
                        await ClassFactory.Managers.ActionManager().ProgrammingActions.ShowCWMCombinedProgrammingCard();
                        break;
                    default:
                        return;
                }
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions from the awaited
                // calls, so the command is always re-enabled.
                SetProgress(false);
            }
        }

        /// <summary>
        /// Asking the command manager to requery makes bound controls call OnCanExecute again with
        /// the new flag value.
        /// </summary>
        private void SetProgress(bool value)
        {
            _inProgress = value;
            WPFCommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Decides which system types may be programmed at all. Example: CKey gives true; any type
        /// outside the three listed gives false.
        /// </summary>
        private bool SystemCanBeProgrammed(SystemType systemType)
        {
            switch (systemType)
            {
                case SystemType.CLIQGo:
                case SystemType.ECuLock:
                case SystemType.CKey:
                    return true;
                default:
                    return false;
            }
        }
    }
}
