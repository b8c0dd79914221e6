/*
 * Opens the electronic product selection for the normal key slot of the pre-selected products
 * card, giving this command's type along with the slot kind.
 */
using System.Windows.Input;
using Interfaces.ClassFactory;
using Commands.Base;
using IoCContainer;
using Types.ElectronicProducts;

namespace Commands.AdminTool
{
    public class CmdSelectNormalKeyElectronicProduct : CmdBase, ICommand
    {
		#region Constructor
		/// <summary>
		/// Create a new instance of CmdSelectNormalKeyElectronicProduct command.
		/// </summary>
		public CmdSelectNormalKeyElectronicProduct()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
		#endregion

		#region Methods
        /// <summary>
        /// Always returns true; the parameter plays no part.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The class factory is resolved from IoC at each execution.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().ElectronicProductActions.SelectElectronicProductForPreSelectedElectronicProductsCard(PreselectedElectronicProductType.NormalKey, typeof(CmdSelectNormalKeyElectronicProduct));
        }
		#endregion
	}
}
