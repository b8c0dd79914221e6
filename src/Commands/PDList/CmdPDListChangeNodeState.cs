/*
 * Command that opens or closes a node of the PD list. OnCanExecute rejects PD items, so only other
 * items toggle. OnExecute reads the item's NodeState and calls the opposite action on the PD list
 * actions of the system given by the SystemContext property.
 */
using System.Windows.Input;
using Commands.Base;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services;
using Interfaces.UI.Systems;
using Interfaces.GetFieldResults;
using Messages.PDList;
using Types.UI;

namespace Commands.PDList
{
	public class CmdPDListChangeNodeState : CmdBase, ICommandBase, ICommand
	{
		#region Fields

		private IClassFactory _ClassFactory;
        private ISystemContext _SystemContext;

        #endregion

        #region Constructors

        public CmdPDListChangeNodeState(IClassFactory classFactory)
		{
			_ClassFactory = classFactory;
			_CanExecuteMethod = OnCanExecute;
			_ExecuteMethod = OnExecute;
		}

        #endregion
        #region Properties

        /// <summary>
        /// Resolved from the application context service on first read and then cached. Later reads
        /// keep returning the system that was active at that moment, even if another system becomes
        /// active.
        /// </summary>
        public ISystemContext SystemContext
        {
            get
            {
                if(_SystemContext == null)
                {
                    IOpenedSystemsCollection systemCollection = IoCContainer.IoC.Resolve<IClassFactory>().Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems;
                    _SystemContext = systemCollection.ActiveSystem;
                }

                return _SystemContext;
            }
        }

        #endregion

        #region Methods

        public bool OnCanExecute(object parameter)
        {
          	if (parameter == null)
			{
				return false;
			}

            ICmdParamsPDListChangeNodeState p = (ICmdParamsPDListChangeNodeState)parameter;

            // Local, remote and grouped PD items disable the command; every other item type, such
            // as LocalPDsNode or PDGroup, enables it.
            if((p.PDListItem.ItemType == Types.PDList.PDListItemType.LocalPD) || (p.PDListItem.ItemType == Types.PDList.PDListItemType.RemotePD) || (p.PDListItem.ItemType == Types.PDList.PDListItemType.GroupedPD))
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

            ICmdParamsPDListChangeNodeState p = (ICmdParamsPDListChangeNodeState)parameter;
            IActionManager iActionManager = ClassFactory.Managers.ActionManager();

            // The switch toggles: a Close node is opened, an Open node is closed, and any other
            // NodeState value leaves the list unchanged.
            switch (p.PDListItem.NodeState)
            {
                case ListNodeState.Close:
                    iActionManager.SystemActions(SystemContext).PDListActions.OpenNode(p.List, p.PDListItem);
                    break;

                case ListNodeState.Open:
                    iActionManager.SystemActions(SystemContext).PDListActions.CloseNode(p.List, p.PDListItem);
                    break;
            }
        }

		#endregion Methods
	}
}
