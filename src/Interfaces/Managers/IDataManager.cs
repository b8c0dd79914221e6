using Interfaces.DataContainers;
using Interfaces.Entities.Systems;
using Interfaces.Services;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for the DataManager.
    /// </summary>
    public interface IDataManager
    {
        /// <summary>
        /// Adds the data service.
        /// </summary>
        /// <param name="dataContainer"></param>
        /// <typeparam name="TDataContainer">The type of the data container.</typeparam>
        IDataContainer AddDataContainer<TDataContainer>(IDataContainer dataContainer);

        /// <summary>
        /// Adds the data service.
        /// </summary>
        /// <param name="dataContainer"></param>
        /// <param name="systemContext">The type of the data container.</param>
        IDataContainer AddDataContainer(IDataContainer dataContainer, ISystemContext systemContext);

        /// <summary>
        /// Gets the data service.
        /// </summary>
        /// <typeparam name="TDataContainer">The type of the data container.</typeparam>
        /// <returns>An instance of the data service.</returns>
        TDataContainer GetDataContainer<TDataContainer>();

        /// <summary>
        /// Gets the data service.
        /// </summary>
        /// <param name="systemContext">The System context</param>
        /// <returns>An instance of the data service.</returns>
        IDataContainer GetDataContainer(ISystemContext systemContext);

        /// <summary>
        /// Create if not exists the System - SystemContext - DataContainers relationship
        /// </summary>
        /// <returns>An instance of the data service.</returns>
        IDataContainer PrepareDataContainerForSystem(ISystem system, ISystemContext systemContext);

        /// <summary>
        /// Destroy System - SystemContext - DataContainers relationship
        /// </summary>
        /// <param name="systemContet"></param>
        void DestroyDataContainerForSystem(ISystemContext systemContet);
    }
}
