/*
 * Exposes the application's managers, each through a method that resolves its interface from the
 * IoC container on every call. No instance is cached here, so whether repeated calls return one
 * shared manager is decided by the container registration; the report factory relies on
 * MessageManager and ServiceManager being resolvable.
 */
using Interfaces.ClassFactory.Parts;
using Interfaces.Managers;
using IoCContainer;
using Interfaces.Actions;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryManagers : IClassFactoryManagers
    {
        public IParameterManager ParameterManager()
        {
            return IoC.Resolve<IParameterManager>();
        }
        
        public IServiceManager ServiceManager()
        {
            return IoC.Resolve<IServiceManager>();
        }

        public IMessageManager MessageManager()
        {
            return IoC.Resolve<IMessageManager>();
        }

	    public IActionManager ActionManager()
	    {
		    return IoC.Resolve<IActionManager>();
	    }

        public IDataManager DataManager()
        {
            return IoC.Resolve<IDataManager>();
        }

        public IMainFrameManager MainFrameManager()
        {
            return IoC.Resolve<IMainFrameManager>();
        }

        public IServiceContractEndpointManager ServiceContractEndpointManager()
        {
            return IoC.Resolve<IServiceContractEndpointManager>();
        }

        public IJobManager JobManager()
        {
            return IoC.Resolve<IJobManager>();
        }
    }
}
