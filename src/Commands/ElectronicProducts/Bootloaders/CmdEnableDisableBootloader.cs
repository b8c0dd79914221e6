/*
 * Command that enables or disables the selected bootloaders in a list. It needs at least one
 * selected row, and none of the selected rows may be a clone or update row. The whole selection is
 * passed to EnableDisableBootloadersAsync together with the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Interfaces.UI.ElectronicProducts.Bootloaders;

using Types.ElectronicProducts.BootloaderList;

using Commands.Base;

using Commands.CmdParameters.Lists.BootloaderList;

namespace Commands.ElectronicProducts.Bootloaders
{
    public class CmdEnableDisableBootloader : CmdBase, ICommand
    {
        public CmdEnableDisableBootloader()
        {
            _CanExecuteMethod = new Predicate<object>(CanExecuteMethod);
            _ExecuteMethod = new Action<object>(ExecuteMethod);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. The direct cast throws
        /// InvalidCastException for a parameter of another type, and List is not checked here.
        /// </summary>
        public bool CanExecuteMethod(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }
            var param = (CmdParamsEnableDisableBootloader)parameter;
            if (param == null)
            {
                return false;
            }
            if (param.SelectedBootloader == null)
            {
                return false;
            }
            // Any number of rows from one upward is accepted; an empty selection returns false.
            if (param.SelectedBootloader.Count < 1)
            {
                return false;
            }
            // One clone or update row anywhere in the selection blocks the whole batch; example:
            // three bootloaders plus one UpdateBootloader row return false.
            if (NodeIsSelected(param.SelectedBootloader))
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
            var param = (CmdParamsEnableDisableBootloader)parameter;
            // The returned value of the async action is not awaited, so OnExecute returns before
            // the action completes.
            ActionManager.BootloadersActions.EnableDisableBootloadersAsync(param.List, param.SelectedBootloader);
        }

        /// <summary>
        /// Casts every selected item to IBootloaderListItem, so a foreign object in the selection
        /// throws. Returns true at the first CloneBootloader or UpdateBootloader row.
        /// </summary>
        private bool NodeIsSelected(ObservableCollection<object> items)
        {
            var count = items.Count;
            for (var i = 0; i < count; i++)
            {
                var item = (IBootloaderListItem)items[i];
                if (item.ItemType == BootloaderListItemType.CloneBootloader)
                {
                    return true;
                }
                if (item.ItemType == BootloaderListItemType.UpdateBootloader)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
