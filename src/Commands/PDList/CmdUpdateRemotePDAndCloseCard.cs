/*
 * Command that saves a remote PD and closes its card. OnCanExecute needs a parameter with a
 * SystemContext and a RemotePD. OnExecute passes RemotePD and RemotePDSource to
 * UpdateRemotePDAndCloseCard on that system's RemotePDsActions.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Interfaces.Services.ApplicationContext;
using Commands.CmdParameters.Lists.PDList;

namespace Commands.PDList
{
	public class CmdUpdateRemotePDAndCloseCard : CmdBase, ICommand
	{
		#region Constructors

		public CmdUpdateRemotePDAndCloseCard()
		{
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion

		#region Methods
		
		public bool OnCanExecute(object parameter)
        {
            // A null parameter casts to null and disables the command, a parameter of another type
            // throws InvalidCastException, and RemotePDSource is passed on unchecked.
            var p = (CmdParamsUpdateRemotePDAndCloseCard)parameter;

            if(p == null)
            {
                return false;
            }

            if(p.SystemContext == null)
            {
                return false;
            }

            if(p.RemotePD == null)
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

            var p = (CmdParamsUpdateRemotePDAndCloseCard)parameter;
            IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().SystemActions(p.SystemContext).RemotePDsActions.UpdateRemotePDAndCloseCard(p.RemotePD, p.RemotePDSource);
        }
		#endregion
	}
}
