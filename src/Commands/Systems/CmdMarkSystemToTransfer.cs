/*
 * Toggles whether a system is marked for transfer by sending a MarkSystemToTransferMessage built
 * from a CmdParamsMarkSystemToTransfer.
 */
using Commands.CmdParameters.Systems;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Services.ApplicationContext;
using Messages.Systems;
using System;
using System.Windows.Input;
using Types.General;

namespace Commands.Systems
{
    public class CmdMarkSystemToTransfer : Base.CmdBase, ICommandBase, ICommand
    {
        #region Attributes
        private IClassFactory _ClassFactory;
        #endregion

        #region Constructors
        public CmdMarkSystemToTransfer(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;

            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            // No guard runs, so the parameter must be a non-null CmdParamsMarkSystemToTransfer.
            CmdParamsMarkSystemToTransfer cmdParamsMarkSystemToTransfer =
                (CmdParamsMarkSystemToTransfer)parameter;

            // The message carries the negation of Mark, together with IDSystem and CYMENEX. So
            // Mark true sends false, and Mark false sends true.
            MessageManager.Send(new MarkSystemToTransferMessage(cmdParamsMarkSystemToTransfer.IDSystem, !cmdParamsMarkSystemToTransfer.Mark, cmdParamsMarkSystemToTransfer.CYMENEX));
        }
        #endregion
    }
}
