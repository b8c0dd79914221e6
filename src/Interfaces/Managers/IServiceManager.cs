using Interfaces.Services;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for the service manager.
    /// </summary>
    public interface IServiceManager
    {
        /// <summary>
        /// Gets the registered service.
        /// </summary>
        /// <typeparam name="TService">The type of the service.</typeparam>
        /// <returns>Dependy injected service.</returns>
        TService GetService<TService>();

        /// <summary>
        /// Returns a service scoped to one system context; DestroySystemServices releases the
        /// services for that context.
        /// </summary>
        TService GetService<TService>(ISystemContext systemContext);

        void DestroySystemServices(ISystemContext systemContext);

    }
}
