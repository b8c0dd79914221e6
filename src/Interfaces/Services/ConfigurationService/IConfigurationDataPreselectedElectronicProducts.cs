/*
 * Records which electronic product is preselected for each element kind, including the BLE
 * variants and the wall and mobile PDs. Each kind has an integer ID alongside the matching
 * IElectronicProduct object; both are settable, so this contract does not tie them together.
 */
using Interfaces.Entities.ElectronicProducts;
using System;

namespace Interfaces.Services.ConfigurationService
{
    public interface IConfigurationDataPreselectedElectronicProducts
    {
        /// <summary>
        /// Every kind follows this same ID-plus-object pattern, so adding a new kind means adding
        /// both properties.
        /// </summary>
        Int32 AAKeyElectronicProductID { get; set; }
        IElectronicProduct AAKeyElectronicProduct { get; set; }

        Int32 CLIQGo_KeyElectronicProductID { get; set; }
        IElectronicProduct CLIQGo_KeyElectronicProduct { get; set; }

        /// <summary>
        /// BLE variants are separate slots from their non-BLE counterparts, not flags on them.
        /// </summary>
        Int32 CLIQGo_KeyBLEElectronicProductID { get; set; }
        IElectronicProduct CLIQGo_KeyBLEElectronicProduct { get; set; }

        Int32 CLIQGo_CylinderElectronicProductID { get; set; }
        IElectronicProduct CLIQGo_CylinderElectronicProduct { get; set; }

        Int32 DynamicKeyElectronicProductID { get; set; }
        IElectronicProduct DynamicKeyElectronicProduct { get; set; }

        Int32 NormalKeyElectronicProductID { get; set; }
        IElectronicProduct NormalKeyElectronicProduct { get; set; }

        Int32 CKeyElectronicProductID { get; set; }
        IElectronicProduct CKeyElectronicProduct { get; set; }

        Int32 DynamicKeyBLEElectronicProductID { get; set; }
        IElectronicProduct DynamicKeyBLEElectronicProduct { get; set; }

        Int32 NormalKeyBLEElectronicProductID { get; set; }
        IElectronicProduct NormalKeyBLEElectronicProduct { get; set; }

        Int32 CKeyBLEElectronicProductID { get; set; }
        IElectronicProduct CKeyBLEElectronicProduct { get; set; }

        Int32 CylinderElectronicProductID { get; set; }
        IElectronicProduct CylinderElectronicProduct { get; set; }

        Int32 WallPDElectronicProductID { get; set; }
        IElectronicProduct WallPDElectronicProduct { get; set; }

        Int32 MobilePDElectronicProductID { get; set; }
        IElectronicProduct MobilePDElectronicProduct { get; set; }

        /// <summary>
        /// One record version covers all the preselections in this section.
        /// </summary>
        Int32 RecordVersion { get; set; }
    }
}
