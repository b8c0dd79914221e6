using System;
using Interfaces.ClassFactory;
using OnlineSOs.Misc;

namespace CustomizationServices.ConfigurationService
{
    /// <summary>
    /// A flat snapshot of the loaded configuration.
    /// </summary>
    public class ConfigurationDataLoaded : Interfaces.Services.ConfigurationService.IConfigurationDataLoaded
    {
        /// <summary>
        /// The class factory is a public static field to allow access from static methods
        /// (dependency injection).
        /// </summary>
        public static IClassFactory ClassFactory;

        public String DCSURL { get; set; }
        public Byte[] DCSCertificateID { get; set; }

        public Int32 PreselectedAAKeyElectronicProductID { get; set; }
        public Int32 PreselectedCLIQGo_KeyElectronicProductID { get; set; }
        public Int32 PreselectedCLIQGo_CylinderElectronicProductID { get; set; }
        public Int32 PreselectedDynamicKeyElectronicProductID { get; set; }
        public Int32 PreselectedNormalKeyElectronicProductID { get; set; }
        public Int32 PreselectedCKeyElectronicProductID { get; set; }
        public Int32 PreselectedCylinderElectronicProductID { get; set; }

        public String EmailServerUsername { get; set; }

        public ProtectedString EmailServerPassword { get; set; }

        public String EmailServer { get; set; }
        public Int32 EmailServerPort { get; set; }
    }
}
