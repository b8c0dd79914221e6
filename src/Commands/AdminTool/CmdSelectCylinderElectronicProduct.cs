/*
 * Opens the product selection for the cylinder slot of the pre-selected products card, with this
 * command's type sent alongside the slot kind.
 */
using System.Windows.Input;
using Interfaces.ClassFactory;
using Commands.Base;
using IoCContainer;
using Types.ElectronicProducts;

namespace Commands.AdminTool
{
    public class CmdSelectCylinderElectronicProduct : CmdBase, ICommand
    {
		#region Constructor
		/// <summary>
		/// Create a new instance of CmdSelectCylinderElectronicProduct command.
		/// </summary>
		public CmdSelectCylinderElectronicProduct()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
		#endregion

		#region Methods
        /// <summary>
        /// Always true, so this command is enabled whatever the parameter is.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // One call does the whole job; nothing is returned or checked afterward.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().ElectronicProductActions.SelectElectronicProductForPreSelectedElectronicProductsCard(PreselectedElectronicProductType.Cylinder, typeof(CmdSelectCylinderElectronicProduct));
        }
        #endregion
    }
}
