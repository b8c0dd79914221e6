/*
 * Passes a creation date and time, together with an ID, from
 * CmdParamsSelectSystemCreationInfoDateTime to the systems actions. It reaches those actions
 * through the class factory resolved from the IoC container.
 */
using Commands.CmdParameters.Systems;
using System;

namespace Commands.Systems
{
    public class CmdSelectSystemCreationInfoDateTime : Base.CmdBase
    {
        #region Constructors
        public CmdSelectSystemCreationInfoDateTime()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            // Any non-null parameter enables the command; the cast then requires it to be a
            // CmdParamsSelectSystemCreationInfoDateTime.
            if (parameter == null)
                return false;

            CmdParamsSelectSystemCreationInfoDateTime cmdParamsSelectSystemCreationInfoDateTime =
                (CmdParamsSelectSystemCreationInfoDateTime)parameter;

            if (cmdParamsSelectSystemCreationInfoDateTime == null)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsSelectSystemCreationInfoDateTime cmdParamsSelectSystemCreationInfoDateTime =
                (CmdParamsSelectSystemCreationInfoDateTime)parameter;

            // CreationDateTime and ID are forwarded unchecked, in that order.
            IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().SystemsActions.SystemCreationInfoDates(
                cmdParamsSelectSystemCreationInfoDateTime.CreationDateTime, cmdParamsSelectSystemCreationInfoDateTime.ID);
        }
        #endregion
    }
}
