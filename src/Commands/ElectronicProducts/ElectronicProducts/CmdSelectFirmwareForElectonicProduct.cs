/*
 * Defines a command that opens firmware selection for an electronic product. It is enabled only
 * when neither Mode nor AssignedMode is Reassign or ReadOnly and the product type is not NONE. On
 * execute the product type is converted to the firmware type it needs, and that type is passed to
 * the firmware actions.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Conversions.ElectronicProducts.ElectronicProducts;
using Types.General;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdSelectFirmwareForElectonicProduct : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdSelectFirmwareForElectonicProduct()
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
            CmdParamsSelectFirmwareForElectonicProduct Values = (CmdParamsSelectFirmwareForElectonicProduct)parameter;

            // Reassign and ReadOnly in either mode property block selection, which keeps firmware
            // changes to cards that can be edited.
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

            CmdParamsSelectFirmwareForElectonicProduct Values = (CmdParamsSelectFirmwareForElectonicProduct)parameter;

            // Process command action
            ActionManager.FirmwareActions.SelectFirmwareForElectronicProduct(ElectronicProductListConversions.ElectronicProductTypeToFirmwareTypeNeeded(Values.ElectronicProductType));
        }
        #endregion
    }
}
