/*
 * Supplies application-context objects: the opened-systems collection comes from the IoC
 * container, while each system context is newly built from the given system and open method.
 */
using Interfaces.ClassFactory.Services;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.UI.Systems;
using IoCContainer;
using ManagersUtils;

namespace Heimdal.ClassFactories.Services
{
    public class ClassFactoryServicesApplicationContext : IClassFactoryServicesApplicationContext
    {
        public IOpenedSystemsCollection GenerateOpenedSystemsCollection()
        {
            return IoC.Resolve<IOpenedSystemsCollection>();
        }

        public ISystemContext GenerateSystemContext( ISystem system, OpenMethod openMethod )
        {
            return new SystemContext( system, openMethod );
        }
    }
}
