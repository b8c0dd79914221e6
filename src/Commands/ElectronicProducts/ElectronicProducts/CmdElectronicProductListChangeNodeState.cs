/*
 * Defines a command that toggles a node in the electronic product list between expanded and
 * collapsed. It changes no state itself. It reads the node's current state and sends a
 * StatusChangedForNodeInElectronicProductListMessage asking for the opposite state, which leaves
 * the change to whoever handles that message. The class factory given to the constructor is stored
 * in a field.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Messages.ElectronicProducts.ElectronicProducts;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdElectronicProductListChangeNodeState : CmdBase, ICommandBase, ICommand
    {
        #region "Fields"
        private IClassFactory _ClassFactory;
        #endregion

        #region "Constructors"
        public CmdElectronicProductListChangeNodeState(IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;

            this._CanExecuteMethod = this.OnCanExecute;
            this._ExecuteMethod = this.OnExecute;
        }
        #endregion

        #region "Public methods"
        /// <summary>
        /// Always enabled, so the parameter is never validated. A null parameter or one that does
        /// not implement ICmdParamsElectronicProductListChangeNodeState throws in OnExecute.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false) return;

            ICmdParamsElectronicProductListChangeNodeState Values = (ICmdParamsElectronicProductListChangeNodeState)parameter;

            ClassFactory.Managers.ActionManager();

            // Only Expanded and Collapsed are handled. Any other NodeState value sends no message,
            // so the node stays as it is.
            switch (Values.ElectronicProductListItemMultiLevel.ElectronicProductListItem.NodeState)
            {
                case Types.UI.ListNodeState.Expanded:
                    {
                        MessageManager.Send(new StatusChangedForNodeInElectronicProductListMessage(Values.ElectronicProductListItemMultiLevel, Types.UI.ListNodeState.Collapsed, true));
                    }
                    break;
                case Types.UI.ListNodeState.Collapsed:
                    {
                        MessageManager.Send(new StatusChangedForNodeInElectronicProductListMessage(Values.ElectronicProductListItemMultiLevel, Types.UI.ListNodeState.Expanded, true));
                    }
                    break;
            }
        }
        #endregion
    }
}
