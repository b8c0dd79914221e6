/*
 * Command that filters the audit event list. CanExecuteMethod checks the filter settings held in a
 * CmdParamsGetFilteredAuditEventList, and ExecuteMethod rechecks them before handing the filter
 * information to the audit event actions of the base ActionManager.
 */
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.Misc;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Types.General;

namespace Commands.Misc
{
	public class CmdGetFilteredAuditEventList : CmdBase, ICommand
	{
        #region Constructors

        public CmdGetFilteredAuditEventList()
        {
            _CanExecuteMethod = CanExecuteMethod;
			_ExecuteMethod = ExecuteMethod;
        }

        #endregion

        #region Methods

        public bool CanExecuteMethod(object parameter)
		{
            if (parameter == null)
			{
				return false;
			}

			// The direct cast throws InvalidCastException for a parameter of another type; null
			// was already rejected above.
			var p = (CmdParamsGetFilteredAuditEventList) parameter;

            // With the CYMENEX filter switched on, an empty filter text disables the command. A null
            // filter information throws here.
            if(p.AuditEventsFilterInformation.UseCYMENEXFilter && string.IsNullOrEmpty(p.AuditEventsFilterInformation.CYMENEXFilter))
            {
                return false;
            }

			return true;
		}
		public void ExecuteMethod(object parameter)
		{
			if (!CanExecuteMethod(parameter))
			{
				return;
			}

			var p = (CmdParamsGetFilteredAuditEventList) parameter;
            // The filter information object held by the parameter is passed on as is.
            ActionManager.AuditEventActions.FilterAuditEventList(p.AuditEventsFilterInformation);
		}

		#endregion
    }
}
