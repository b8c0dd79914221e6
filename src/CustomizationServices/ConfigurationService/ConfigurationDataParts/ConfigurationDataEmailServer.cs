using System;
using Interfaces.ClassFactory;
using OnlineSOs.Misc;

namespace CustomizationServices.ConfigurationService.ConfigurationDataParts
{
    /// <summary>
    /// ServiceConfiguration Data part for the e-mail server.
    /// </summary>
    public class ConfigurationDataEmailServer : Interfaces.Services.ConfigurationService.IConfigurationDataEmailServer
    {
        /// <summary>
        /// The class factory is a public static field to allow access from static methods
        /// (dependency injection).
        /// </summary>
        public static IClassFactory ClassFactory;

        public String EmailServerUsername { get; set; }

        /// <summary>
        /// An empty protected string until one is assigned; the static ClassFactory makes it.
        /// </summary>
        public ProtectedString EmailServerPassword
        {
            get { return _EmailServerPassword ?? (_EmailServerPassword = ClassFactory.General.Security.GenerateProtectedString()); }
            set { _EmailServerPassword = value; }
        }
        private ProtectedString _EmailServerPassword;

        public String EmailServer { get; set; }
        public Int32 EmailServerPort { get; set; }
        public Int32 RecordVersion { get; set; }
    }
}
