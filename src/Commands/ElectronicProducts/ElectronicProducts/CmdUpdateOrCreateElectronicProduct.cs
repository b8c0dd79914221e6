/*
 * Command that saves an electronic product card, either by updating an existing product or by
 * creating a new one, depending on the parameter's Mode. CanExecute requires a Mode between Update
 * and Create and a product with firmware. It also requires a bootloader for iButton types, a
 * downloader for Apex, NanoIO and PDRemote types, and a non-empty name. OnExecute repeats that
 * check before dispatching to ElectronicProductActions.
 */
using System;
using System.Windows.Input;

using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts;

using Types.General;

using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdUpdateOrCreateElectronicProduct : CmdBase, ICommand
    {
        public CmdUpdateOrCreateElectronicProduct()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        /// <summary>
        /// The direct cast makes a parameter of another type throw InvalidCastException, while null
        /// returns false.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            var parameters = (CmdParamsUpdateOrCreateElectronicProduct)parameter;
            if (parameters == null)
            {
                return false;
            }
            // Compares the enum numerically, so any UIBehaviour value lying between Update and
            // Create also passes. Such a value then reaches the default branch of the switch and
            // does nothing.
            if (parameters.Mode < UIBehaviour.Update || parameters.Mode > UIBehaviour.Create)
            {
                return false;
            }
            if (parameters.ElectronicProduct == null)
            {
                return false;
            }
            // An exception thrown while reading Firmware, Bootloader, Downloader or the product
            // type is caught and turned into false, so a failing getter disables the command
            // instead of propagating.
            try
            {
                if (parameters.ElectronicProduct.Firmware == null)
                {
                    return false;
                }
                // Only iButton and iButtonReader need a bootloader; example: an iButton with
                // Firmware set but Bootloader null returns false.
                if (parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.iButton ||
                    parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.iButtonReader)
                {
                    if (parameters.ElectronicProduct.Bootloader == null)
                    {
                        return false;
                    }
                }
                // Only these seven types need a downloader. Other types, apart from the two
                // iButton types, need only firmware and a name.
                if (parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.Apex ||
                    parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.NanoIOPX1 ||
                    parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.NanoIOPX2 ||
                    parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.NanoIOPX3 ||
                    parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.NanoIORX485 ||
                    parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.NanoIORXUSB ||
                    parameters.ElectronicProduct.ElectronicProductType == OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO.PDRemote)
                {
                    if (parameters.ElectronicProduct.Downloader == null)
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            // Checked outside the try block; null or "" disables saving.
            if (string.IsNullOrEmpty(parameters.ElectronicProduct.Name))
            {
                return false;
            }
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }
            var parameters = (CmdParamsUpdateOrCreateElectronicProduct)parameter;
            switch (parameters.Mode)
            {
                // Update saves and closes the card in one call; Create starts creation. The Create
                // call's returned value is not awaited, so the command returns before creation
                // completes.
                case Types.General.UIBehaviour.Update:
                    ActionManager.ElectronicProductActions.UpdateElectronicProductAndCloseCard(parameters.ElectronicProduct);
                    break;
                case Types.General.UIBehaviour.Create:
                    ActionManager.ElectronicProductActions.CreateElectronicProductAsync(parameters.ElectronicProduct);
                    break;
                default:
                    break;
            }
        }
    }
}
