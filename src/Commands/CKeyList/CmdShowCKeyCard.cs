/*
 * Command that opens the card of one C-key as a message dialog, using the C-key actions of the
 * parameters' system context. OnCanExecute requires a context, a single selection when a selection
 * list is given, a non-null CKey and an item type of CKey. OnExecute rechecks this, then resolves
 * the class factory through the IoC container to reach the action manager.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.CKeyList;
using IoCContainer;
using Interfaces.ClassFactory;
using System.Windows.Input;
using Types.CKeyList;
using Types.General;

namespace Commands.CKeyList
{
    /// <summary>
    /// Defines the <see cref="CmdShowCKeyCard" />
    /// </summary>
    public class CmdShowCKeyCard : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdShowCKeyCard"/> class.
        /// </summary>
        public CmdShowCKeyCard()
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

            var cmdParameters = (CmdParamsShowCKeyCard)parameter;

            if (cmdParameters.SystemContext == null)
            {
                return false;
            }

            // A null SelectedItems list passes. A non-null list must hold exactly one entry, so an
            // empty list and a two-item list both return false.
            if (cmdParameters.SelectedItems != null && cmdParameters.SelectedItems.Count != 1)
            {
                return false;
            }

            if (cmdParameters.CKey == null)
            {
                return false;
            }

            if (cmdParameters.ItemType == CKeyListItemType.CKey)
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

            var cmdParameters = (CmdParamsShowCKeyCard)parameter;

            // The card receives the item from GetItem<ICKey>(), while the CKey property only
            // serves the null test above.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().SystemActions(cmdParameters.SystemContext).CKeysActions.ShowCKeyCard(cmdParameters.GetItem<Interfaces.Entities.Systems.ICKey>(), UIBehaviour.MessageDialog);
        }
    }
}
