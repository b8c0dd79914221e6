/*
 * Starts the electronic product selection for the dynamic key slot of the pre-selected products
 * card, passing this command's type with the slot.
 */
using System.Windows.Input;
using Interfaces.ClassFactory;
using Commands.Base;
using IoCContainer;
using Types.ElectronicProducts;

namespace Commands.AdminTool
{
    public class CmdSelectDynamicKeyElectronicProduct : CmdBase, ICommand
    {
		#region Constructor
		/// <summary>
		/// Create a new instance of CmdSelectDynamicKeyElectronicProduct command.
		/// </summary>
		public CmdSelectDynamicKeyElectronicProduct()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
		#endregion

		#region Methods
		/// <summary>
		/// No conditions: true for any parameter, so OnExecute always goes on to the call.
		/// </summary>
		public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // Only the slot kind and the typeof argument set this apart from the sibling selection
            // commands.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().ElectronicProductActions.SelectElectronicProductForPreSelectedElectronicProductsCard(PreselectedElectronicProductType.DynamicKey, typeof(CmdSelectDynamicKeyElectronicProduct));
        }
        #endregion
    }
}
