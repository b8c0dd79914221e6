/*
 * Command for adding a PD to a system's PD list. It is enabled for local, remote and grouped PD
 * item types in a system that is not imported, and running it creates a local PD through the
 * system's LocalPDsActions.
 */
using Commands.Base;
using Commands.CmdParameters.PDList;
using Types.PDList;

namespace Commands.PDList
{
	public class CmdCreateNewPD : CmdBase
	{
		#region Constructors

		public CmdCreateNewPD()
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
			var p = (CmdParamsCreateNewPD)parameter;
            // The ?? true makes a missing SystemContext count as imported, so a null context
            // disables the command just as an imported system does.
            if(p.SystemContext?.System.IsImported ?? true)
            {
                return false;
            }
  
            if (p.PDListItemType != PDListItemType.LocalPD && p.PDListItemType != PDListItemType.RemotePD && p.PDListItemType != PDListItemType.GroupedPD)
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

			var p = (CmdParamsCreateNewPD)parameter;
			var iActionManager = IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager();

			// As on the PD card, only a local PD is made here; the remote ones come from the remote
			// PD list.
			if (p.PDListItemType == PDListItemType.LocalPD)
			{
				iActionManager.SystemActions(p.SystemContext).LocalPDsActions.CreateLocalPD();
			}
		}

		#endregion
	}
}
