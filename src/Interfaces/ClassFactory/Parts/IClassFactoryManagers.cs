/*
 * Hands out the application's managers through parameterless methods, one per manager kind.
 * Whether a call returns a shared instance or a new one is up to the implementation.
 */
using Interfaces.Actions;
using Interfaces.Managers;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryManagers
    {
        IParameterManager ParameterManager();
        IMessageManager MessageManager();
        IServiceManager ServiceManager();
        IActionManager ActionManager();
        IDataManager DataManager();
        IMainFrameManager MainFrameManager();
        IServiceContractEndpointManager ServiceContractEndpointManager();
        IJobManager JobManager();
    }
}
