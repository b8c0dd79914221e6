/*
 * Command that opens the card for a single PD list item. OnCanExecute needs a system context, at
 * most one selected item, a non-null Item and a PD item type. OnExecute shows the local or remote
 * PD card with UIBehaviour.UpdateOrCreate on the actions of the parameter's system context.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Interfaces.UI.PDList;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Commands;
using System.Windows;
using Interfaces.Entities.Systems;
using Commands.CmdParameters.Lists.PDList;
using Types.PDList;
using Types.General;

namespace Commands.PDList
{
	public class CmdShowPDCard : CmdBase, ICommand
	{
		#region Constructors
		
		public CmdShowPDCard() 
		{ 
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

		#endregion

		#region Methods

		public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            var p = (CmdParamsShowPDCard)parameter;

            if (p.SystemContext == null)
            {
                return false;
            }

            // A null SelectedItems counts as no multi-selection. Only a count above one disables
            // the command, so zero or one selected items pass.
            if(p.SelectedItems != null)
            {
                if(p.SelectedItems.Count > 1)
                {
                    return false;
                }
            }

            if(p.Item == null)
            {
                return false;
            }

            // All three PD types enable the command, although OnExecute opens only the local and
            // remote PD cards.
            if((p.ItemType == PDListItemType.LocalPD))
            {
                return true;
            }

            if((p.ItemType == PDListItemType.RemotePD))
            {
                return true;
            }

            if((p.ItemType == PDListItemType.GroupedPD))
            {
                return true;
            }

            return false;
		}

		public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var p = (CmdParamsShowPDCard)parameter;
            IActionManager iActionManager = IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager();

            // Each branch reads the item through GetItem with the interface that matches its
            // ItemType: ILocalPD for LocalPD and IRemotePD for RemotePD. So ItemType decides which
            // interface Item is read as.
            switch (p.ItemType)
            {
                case PDListItemType.LocalPD:
                    iActionManager.SystemActions(p.SystemContext).LocalPDsActions.ShowPDCard(p.GetItem<ILocalPD>(), UIBehaviour.UpdateOrCreate);
                    break;
                case PDListItemType.RemotePD:
                    iActionManager.SystemActions(p.SystemContext).RemotePDsActions.ShowRemotePDCard(p.GetItem<IRemotePD>(), UIBehaviour.UpdateOrCreate);
                    break;
            }
        }
		#endregion
	}
}
