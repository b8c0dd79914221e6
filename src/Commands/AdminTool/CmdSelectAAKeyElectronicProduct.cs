/*
 * Opens the electronic product selection for the AAKey slot of the pre-selected products card,
 * passing this command's type along with the slot.
 */
using System.Windows.Input;
using Interfaces.ClassFactory;
using Commands.Base;
using IoCContainer;
using Types.ElectronicProducts;

namespace Commands.AdminTool
{
    public class CmdSelectAAKeyElectronicProduct : CmdBase, ICommand
    {
		#region Constructor
		/// <summary>
		/// Create a new instance of CmdSelectAAKeyElectronicProduct command.
		/// </summary>
		public CmdSelectAAKeyElectronicProduct()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
		#endregion

		#region Methods
        /// <summary>
        /// There is no check at all: the command is always enabled, and any parameter, null
        /// included, is ignored.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // Only the slot kind differs among the sibling selection commands.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().ElectronicProductActions.SelectElectronicProductForPreSelectedElectronicProductsCard(PreselectedElectronicProductType.AAKey, typeof(CmdSelectAAKeyElectronicProduct));
        }
        #endregion
    }
}
