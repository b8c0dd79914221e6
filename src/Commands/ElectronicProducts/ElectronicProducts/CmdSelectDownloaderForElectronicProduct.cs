/*
 * Defines a command that opens downloader selection for an electronic product. It follows the same
 * editing-mode rules as the bootloader and firmware commands. Here the deciding value is the
 * product's ASIC type, which must be neither NONE nor SecondGenerationMIFARE. On execute the ASIC
 * type is converted to the downloader type it needs and passed to the downloader actions.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Conversions.ElectronicProducts.ElectronicProducts;
using OnlineSOs.Enumerations.ASIC;
using System.Windows.Input;
using Types.General;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdSelectDownloaderForElectronicProduct : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdSelectDownloaderForElectronicProduct()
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
            CmdParamsSelectDownloaderForElectonicProduct Values = (CmdParamsSelectDownloaderForElectonicProduct)parameter;

            if (Values.Mode == UIBehaviour.Reassign) return false;
            if (Values.Mode == UIBehaviour.ReadOnly) return false;

            if (Values.AssignedMode == UIBehaviour.Reassign) return false;
            if (Values.AssignedMode == UIBehaviour.ReadOnly) return false;

            // Besides a missing ASIC type, SecondGenerationMIFARE also disables the command, so
            // that type is never passed to the conversion in OnExecute.
            if (Values.ElectronicProductASICType == ASICTypeSO.NONE) return false;
            if (Values.ElectronicProductASICType == ASICTypeSO.SecondGenerationMIFARE) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false) return;

            CmdParamsSelectDownloaderForElectonicProduct Values = (CmdParamsSelectDownloaderForElectonicProduct)parameter;

            // Process command action
            ActionManager.DownloadersActions.SelectDownloaderForElectronicProduct(ElectronicProductListConversions.ElectronicProductASICTypeToDownloaderTypeNeeded(Values.ElectronicProductASICType));
        }
        #endregion
    }
}
