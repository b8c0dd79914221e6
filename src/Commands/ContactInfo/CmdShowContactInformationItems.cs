using Commands.Base;
using Commands.CmdParameters.ContactInfo;
using IoCContainer;
using Interfaces.Actions;
using System.Windows.Input;

namespace Commands.ContactInfo
{
    /// <summary>
    /// Defines the <see cref="CmdShowContactInformationItems" />
    /// </summary>
    public class CmdShowContactInformationItems : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdShowContactInformationItems"/> class.
        /// </summary>
        public CmdShowContactInformationItems()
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
            // Only null is rejected here. A parameter of another type passes this check and fails
            // at the cast in OnExecute.
            if (parameter == null)
            {
                return false;
            }

            return true;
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

            // Throws InvalidCastException if the parameter is not
            // CmdParamsShowContactInformationItems.
            var cmdParameters = (CmdParamsShowContactInformationItems)parameter;

            IoC.Resolve<IActionManager>().ContactInformationActions.ShowContactInformationItemsCard(cmdParameters.Items);
        }
    }
}
