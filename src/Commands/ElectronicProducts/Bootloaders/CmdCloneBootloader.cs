/*
 * Command that clones a bootloader from a bootloader list. CanExecuteMethod allows it only when
 * exactly one row is selected, the list exists, the row wraps an active bootloader, and the
 * selection holds no clone or update row. ExecuteMethod runs the same check again and then passes
 * the list and that single row to the bootloader actions.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

using Interfaces.UI.ElectronicProducts.Bootloaders;
using Interfaces.Entities.ElectronicProducts;

using Types.ElectronicProducts.BootloaderList;

using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.Bootloaders;

namespace Commands.ElectronicProducts.Bootloaders
{
    public class CmdCloneBootloader : CmdBase, ICommand
    {
        public CmdCloneBootloader()
        {
            _CanExecuteMethod = new Predicate<object>(CanExecuteMethod);
            _ExecuteMethod = new Action<object>(ExecuteMethod);
        }

        /// <summary>
        /// The checks run in order, and each one returns false as soon as it fails. A parameter
        /// that is not a CmdParamsCloneBootloader throws InvalidCastException at the direct cast.
        /// </summary>
        public bool CanExecuteMethod(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }
            var param = (CmdParamsCloneBootloader)parameter;
            if (param == null)
            {
                return false;
            }
            if (param.SelectedBootloaders == null)
            {
                return false;
            }
            // Zero or several selected rows both disable cloning; example: two selected
            // bootloaders give Count 2 and return false.
            if (param.SelectedBootloaders.Count != 1)
            {
                return false;
            }
            if (param.List == null)
            {
                return false;
            }
            if ((IBootloaderListItem)param.SelectedBootloaders[0] == null)
            {
                return false;
            }
            if (((IBootloaderListItem)param.SelectedBootloaders[0]).Item == null)
            {
                return false;
            }

            // Item is cast to IBootloader, so a row whose Item is not a bootloader throws here; an
            // inactive bootloader cannot be cloned.
            if (((IBootloader)((IBootloaderListItem)param.SelectedBootloaders[0]).Item).Active == false)
            {
                return false;
            }
            // Refuses the command when the selected row is itself a clone or update row, so those
            // rows never act as a clone source.
            if (NodeIsSelected(param.SelectedBootloaders))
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
            var param = (CmdParamsCloneBootloader)parameter;
            ActionManager.BootloadersActions.CloneSelectedBootloader(param.List, (IBootloaderListItem)param.SelectedBootloaders[0]);
        }

        /// <summary>
        /// Scans every selected item, casting each to IBootloaderListItem, and returns true at the
        /// first CloneBootloader or UpdateBootloader row. An empty collection returns false.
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
