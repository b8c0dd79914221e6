using System;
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

        public Int32 Speed { get; set; }

        public Boolean Synchronize { get; set; }
    }
}
