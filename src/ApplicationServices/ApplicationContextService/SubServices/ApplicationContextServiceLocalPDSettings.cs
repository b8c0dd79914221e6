using System;
using ClientCLIQAPIs;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext.SubInterfaces;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the port, speed and synchronisation setting of the local programming device.
    /// </summary>
    public class ApplicationContextServiceLocalPDSettings : IApplicationContextServiceLocalPDSettings
    {
        public ApplicationContextServiceLocalPDSettings(IClassFactory classFactory)
        {
        }

        public Int32 Port { get; set; }

        /// <summary>
        /// Until a speed is stored or found, the one the device API talks to a local PD at.
        /// </summary>
        public Int32 Speed { get; set; } = ClientCLIQAPI.LocalPDComPortSpeed;

        public Boolean Synchronize { get; set; }
    }
}
