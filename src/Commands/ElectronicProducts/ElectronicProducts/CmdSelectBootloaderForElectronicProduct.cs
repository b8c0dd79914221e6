/*
 * Defines a command that opens bootloader selection for an electronic product. It is enabled only
 * when neither the card's Mode nor its AssignedMode is Reassign or ReadOnly and a product type is
 * set. On execute the product type is converted to the bootloader type it needs, and that type is
 * passed to the bootloader actions.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Conversions.ElectronicProducts.ElectronicProducts;
using Types.General;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdSelectBootloaderForElectronicProduct : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdSelectBootloaderForElectronicProduct()
        {
            this._CanExecuteMethod = OnCanExecute;
            this._ExecuteMethod = OnExecute;
        }
        #endregion

        #region "Public methods"
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null) return false;

            // A hard cast: a non-null parameter of another type throws InvalidCastException
            // instead of returning false.
            CmdParamsSelectBootloaderForElectonicProduct Values = (CmdParamsSelectBootloaderForElectonicProduct)parameter;

            // Both Mode and AssignedMode must allow editing. Either one set to Reassign or
            // ReadOnly disables the command.
            if (Values.Mode == UIBehaviour.Reassign) return false;
            if (Values.Mode == UIBehaviour.ReadOnly) return false;

            if (Values.AssignedMode == UIBehaviour.Reassign) return false;
            if (Values.AssignedMode == UIBehaviour.ReadOnly) return false;

            if (Values.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.NONE) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false) return;

            CmdParamsSelectBootloaderForElectonicProduct Values = (CmdParamsSelectBootloaderForElectonicProduct)parameter;

            // Process command action
            ActionManager.BootloadersActions.SelectBootloaderForElectronicProduct(ElectronicProductListConversions.ElectronicProductTypeToBootloaderTypeNeeded(Values.ElectronicProductType));
        }
        #endregion
    }
}
