/*
 * Command that starts bootloader selection for the bootloader carried in its parameter. The
 * constructor wires the check and execute delegates and keeps the injected class factory.
 * Execution asks the parameter for its item as an IBootloader and hands it to the bootloader
 * actions.
 */
using System;

using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Managers;

using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.Bootloaders;

namespace Commands.ElectronicProducts.Bootloaders
{
    public class CmdLaunchBootloaderSelection : CmdBase, ICommandBase
    {
        /// <summary>
        /// ClassFactory
        /// </summary>
        private IClassFactory _ClassFactory;

        public CmdLaunchBootloaderSelection(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        /// <summary>
        /// Uses 'as', so a parameter of the wrong type returns false instead of throwing. A
        /// parameter with no Bootloader is also rejected.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }
            var param = parameter as CmdParamsLaunchBootloaderSelection;
            if (param == null)
            {
                return false;
            }
            if (param.Bootloader == null)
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
            var param = (CmdParamsLaunchBootloaderSelection)parameter;
            // The item comes from GetItem typed as IBootloader, not from the Bootloader property
            // checked above.
            ActionManager.BootloadersActions.LaunchBootloaderSelection(param.GetItem<Interfaces.Entities.ElectronicProducts.IBootloader>());
        }
    }
}
