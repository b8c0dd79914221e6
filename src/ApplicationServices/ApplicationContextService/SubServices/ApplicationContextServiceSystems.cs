using System;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Interfaces.UI.Systems;
using UIModel.Systems;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the systems opened in the session and whether one is being uploaded.
    /// </summary>
    public class ApplicationContextServiceSystems : IApplicationContextServiceSystems
    {
        public ApplicationContextServiceSystems(IClassFactory classFactory)
        {
            OpenedSystems = new OpenedSystemsCollection(classFactory);
        }

        public IOpenedSystemsCollection OpenedSystems { get; }

        public Boolean IsSystemUploading { get; set; }
    }
}
