using System;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext.SubInterfaces;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the program name and whether the installation libraries are loaded.
    /// </summary>
    public class ApplicationContextServiceGeneral : IApplicationContextServiceGeneral
    {
        public ApplicationContextServiceGeneral(IClassFactory classFactory)
        {
        }

        public String ProgramName { get; set; }

        public Boolean AreInstallationDLLsLoaded { get; set; }
    }
}
