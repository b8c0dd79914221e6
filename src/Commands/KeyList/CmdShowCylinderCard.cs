/*
 * Command that opens the card of a cylinder or cylinder component as a message dialog.
 * OnCanExecute requires a parameter, a system context, at most one selected item when a selection
 * list is given, a non-null Item and one of the two cylinder item types. OnExecute rechecks this
 * and resolves the action manager through the IoC class factory.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.KeyList;
using IoCContainer;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using System.Windows.Input;
using Types.CylinderList;
using Types.General;

namespace Commands.KeyList
{
    /// <summary>
    /// Defines the <see cref="CmdShowCylinderCard" />
    /// </summary>
    public class CmdShowCylinderCard : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdShowCylinderCard"/> class.
        /// </summary>
        public CmdShowCylinderCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        /// <summary>
        /// The OnCanExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            var cmdParameters = (CmdParamsShowCylinderCard)parameter;

            if (cmdParameters.SystemContext == null)
            {
                return false;
            }

            // Only more than one selected entry blocks the command: a null list or an empty list
            // both pass, as long as Item is set. Example: 2 selected returns false, and 0 selected
            // returns true.
            if (cmdParameters.SelectedItems != null && cmdParameters.SelectedItems.Count > 1)
            {
                return false;
            }

            if (cmdParameters.Item == null)
            {
                return false;
            }

            if (cmdParameters.ItemType == CylinderListItemType.Cylinder || cmdParameters.ItemType == CylinderListItemType.CylinderComponent)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The OnExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var cmdParameters = (CmdParamsShowCylinderCard)parameter;

            IActionManager actionManager = IoC.Resolve<IClassFactory>().Managers.ActionManager();

            // Both accepted item types take the same path, and the item is handed over through
            // GetItem<ICylinder>(), so a cylinder component is shown with the cylinder card. Other
            // types do nothing, and OnCanExecute already rejects them.
            switch (cmdParameters.ItemType)
            {
                case CylinderListItemType.Cylinder:
                case CylinderListItemType.CylinderComponent:
                    actionManager.SystemActions(cmdParameters.SystemContext).CylindersActions.ShowCylinderCard(cmdParameters.GetItem<Interfaces.Entities.Systems.Cylinders.ICylinder>(), UIBehaviour.MessageDialog);
                    break;
            }
        }
    }
}
