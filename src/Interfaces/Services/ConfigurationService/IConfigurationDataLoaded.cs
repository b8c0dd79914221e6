/*
 * Holds configuration as flat fields: the DCS URL and certificate ID, a preselected electronic
 * product ID for each element kind, and the email server settings. Unlike the sectioned
 * configuration interfaces, it carries product IDs only, with no product objects and no record
 * version.
 */
using OnlineSOs.Misc;
using System;

namespace Interfaces.Services.ConfigurationService
{
    public interface IConfigurationDataLoaded
    {
        String DCSURL { get; set; }
        Byte[] DCSCertificateID { get; set; }

        Int32 PreselectedAAKeyElectronicProductID { get; set; }
        Int32 PreselectedCLIQGo_KeyElectronicProductID { get; set; }
        Int32 PreselectedCLIQGo_CylinderElectronicProductID { get; set; }
        Int32 PreselectedDynamicKeyElectronicProductID { get; set; }
        Int32 PreselectedNormalKeyElectronicProductID { get; set; }
        Int32 PreselectedCKeyElectronicProductID { get; set; }
        Int32 PreselectedCylinderElectronicProductID { get; set; }

        String EmailServerUsername { get; set; }
        ProtectedString EmailServerPassword { get; set; }
        String EmailServer { get; set; }
        Int32 EmailServerPort { get; set; }
    }
}
