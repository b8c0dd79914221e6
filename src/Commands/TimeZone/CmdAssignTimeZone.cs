/*
 * Assigns the selected time zone, together with its GMT value, through the time-zone actions once
 * a non-empty zone name is present.
 */
using Commands.Base;
using Commands.CmdParameters.TimeZone;
using Interfaces.ClassFactory;
using IoCContainer;
using System;

namespace Commands.TimeZone
{
    public class CmdAssignTimeZone : CmdBase
    {
        #region Constructors

        public CmdAssignTimeZone()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            // The parameter is cast directly, so it must be a CmdParamsAssignTimeZone; a null or
            // empty SelectedTimeZone disables the command.
            if (string.IsNullOrEmpty(((CmdParamsAssignTimeZone)parameter).SelectedTimeZone))
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsAssignTimeZone cmdParams = (CmdParamsAssignTimeZone)parameter;

            IoC.Resolve<IClassFactory>().Managers.ActionManager().TimeZoneActions.AssignTimeZone(cmdParams.SelectedTimeZone, cmdParams.GMT);
        }

        #endregion Methods
    }
}
