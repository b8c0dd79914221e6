/*
 * Command that saves a local PD and closes its card. OnCanExecute needs a parameter with a
 * SystemContext and a LocalPD. OnExecute passes LocalPD and LocalPDSource to
 * UpdateLocalPDAndCloseCard on that system's LocalPDsActions.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Interfaces.Services.ApplicationContext;
using Commands.CmdParameters.Lists.PDList;

namespace Commands.PDList
{
	public class CmdUpdateLocalPDAndCloseCard : CmdBase, ICommand
	{
		#region Constructors

		public CmdUpdateLocalPDAndCloseCard()
		{
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion

		#region Methods
		
		public bool OnCanExecute(object parameter)
        {
            // A null parameter casts to null and is rejected below, while a parameter of another
            // type throws InvalidCastException; LocalPDSource is not checked.
            var p = (CmdParamsUpdateLocalPDAndCloseCard)parameter;

            if(p == null)
            {
                return false;
            }

            if(p.SystemContext == null)
            {
                return false;
            }

            if(p.LocalPD == null)
            {
                return false;
            }

            return true;
        }

		public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var p = (CmdParamsUpdateLocalPDAndCloseCard)parameter;
            IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().SystemActions(p.SystemContext).LocalPDsActions.UpdateLocalPDAndCloseCard(p.LocalPD, p.LocalPDSource);
        }
		#endregion
	}
}
