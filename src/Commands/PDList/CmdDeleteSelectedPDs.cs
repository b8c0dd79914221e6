/*
 * Command that deletes the PDs selected in a PD list. CanExecuteMethod needs a system that is not
 * imported and a non-empty selection that is not a single structural node. ExecuteMethod passes
 * the whole selection, with its system context, to DeleteSelectedEntities on the entity actions.
 */
using System;
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Interfaces.UI.PDList;
using Interfaces.UI.Systems;
using Interfaces.Entities.Systems;
using Commands.CmdParameters.Lists.PDList;
using Types.Entities.Systems;
using Types.PDList;

namespace Commands.PDList
{
	public class CmdDeleteSelectedPDs : CmdBase, ICommand
	{
		#region Constructors

		public CmdDeleteSelectedPDs()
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

            var p = (CmdParamsDeleteSelectedPDs)parameter;

            // A null SystemContext yields null here, and the ?? true then treats it as imported,
            // disabling the command.
            if (p.SystemContext?.System.IsImported ?? true)
            {
                return false;
            }
  
            if (p.SelectedPDs == null)
            {
                return false;
            }

            if (p.SelectedPDs.Count < 1)
            {
                return false;
            }

            // The node check runs only for a single selection. For example, a lone RemotePDsNode
            // gives false, while that node plus one PD passes unchanged.
            if (p.SelectedPDs.Count == 1)
            {
                var pdListItem = (IPDListItem) p.SelectedPDs[0];
    
                if ((pdListItem.ItemType == PDListItemType.LocalPDsNode) ||
                     (pdListItem.ItemType == PDListItemType.RemotePDsNode) ||
                     (pdListItem.ItemType == PDListItemType.PDGroup))
                {
                    return false;
                }
            }

			return true;
		}
        
		public void ExecuteMethod(object parameter)
		{
			if (!CanExecuteMethod(parameter))
			{
				return;
			}
			var p = (CmdParamsDeleteSelectedPDs) parameter;
            IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().EntityActions.DeleteSelectedEntities(p.SystemContext, p.SelectedPDs);
		}

		#endregion
	}
}
