using System.Windows.Input;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Commands.Base;
using Commands.CmdParameters.Lists.AAKeyList;
using IoCContainer;
using Types.General;

namespace Commands.AAKeyList
{
    /// <summary>
    /// Command to show the details of the AAKey.
    /// </summary>
    public class CmdShowAAKeyCard : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdShowAAKeyCard command.
        /// </summary>
        public CmdShowAAKeyCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Evaluates if the command can be executed.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns true if the command can be executed, otherwise false.</returns>
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            CmdParamsShowAAKeyCard cmdParameters = (CmdParamsShowAAKeyCard)parameter;
            // A selection of more than one item disables the card. A null selection or a single
            // item is allowed.
            if (cmdParameters.SelectedItems != null && cmdParameters.SelectedItems.Count > 1)
                return false;

            if (cmdParameters.AAKey == null)
                return false;

            return true;
        }

        /// <summary>
        /// Executes the show AAKey card process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsShowAAKeyCard.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsShowAAKeyCard cmdParameters = (CmdParamsShowAAKeyCard)parameter;
            // The item comes from GetItem<IAAKey>(), not from the AAKey property checked above.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().AAKeysActions.ShowAAKeyCard(cmdParameters.GetItem<IAAKey>(), UIBehaviour.Update);
        }
        #endregion
    }
}
