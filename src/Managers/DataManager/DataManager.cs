/*
 * Keeps two registries of data containers. Global containers are stored by container ID, with a
 * separate map from interface type to that ID. Per-system containers are stored by system ID.
 * PrepareDataContainerForSystem picks the container type for a system, registers it and links it
 * both ways with the system context. DestroyDataContainerForSystem clears that container and
 * unregisters it. A global container must be added through AddDataContainer<T> before
 * GetDataContainer<T> can find it.
 */
namespace Managers.DataManager
{
    using System;
    using System.Collections.Generic;
    using CustomExceptions.DataManager;
    using Interfaces.ClassFactory;
    using Interfaces.ClassFactory.Parts;
    using Interfaces.DataContainers;
    using Interfaces.DataContainers.Specifics;
    using Interfaces.Entities.Base;
    using Interfaces.Entities.Systems;
    using Interfaces.Managers;
    using Interfaces.Services;
    using Types.Entities.Systems;

    public class DataManager : IDataManager
    {
        private IClassFactory _ClassFactory;

        /// <summary>
        /// Values are stored as object and cast back to the requested type in
        /// GetDataContainer&lt;T&gt;.
        /// </summary>
        private Dictionary<string, object> _Containers;
        /// <summary>
        /// Lets a lookup go from an interface type to a container ID, and from there into
        /// _Containers.
        /// </summary>
        private Dictionary<Type, string> _IDs;
        /// <summary>
        /// Filled only by AddDataContainer(container, context) and emptied by
        /// DestroyDataContainerForSystem.
        /// </summary>
        private Dictionary<int, IDataContainer> _SystemContainers;

        private IClassFactoryDataContainers _ClassFactoryDataContainers;

        public DataManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;

            _Containers = new Dictionary<string, object>();
            _IDs = new Dictionary<Type, string>();
            _SystemContainers = new Dictionary<int, IDataContainer>();
        }

        private IClassFactory ClassFactory => _ClassFactory;
        /// <summary>
        /// Read from the class factory on first access and cached afterwards.
        /// </summary>
        private IClassFactoryDataContainers ClassFactoryDataContainers
        {
            get
            {
                if (_ClassFactoryDataContainers == null)
                {
                    _ClassFactoryDataContainers = ClassFactory.Containers.DataContainers;
                }

                return _ClassFactoryDataContainers;
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key. A repeated container ID fails before anything
        /// is stored, but a repeated type with a new ID leaves the container in _Containers with no
        /// type mapping.
        /// </summary>
        public IDataContainer AddDataContainer<TDataContainer>(IDataContainer dataContainer)
        {
            _Containers.Add(dataContainer.GetContainerID(), dataContainer);
            _IDs.Add(typeof(TDataContainer), dataContainer.GetContainerID());

            return dataContainer;
        }

        /// <summary>
        /// A second container for the same system ID makes Dictionary.Add throw.
        /// </summary>
        public IDataContainer AddDataContainer(IDataContainer dataContainer, ISystemContext systemContext)
        {
            _SystemContainers.Add(systemContext.System.ID, dataContainer);

            return dataContainer;
        }

        /// <summary>
        /// Two-step lookup, from type to ID and from ID to object. If either step misses, the
        /// method returns default, which is null for interface types. The cast throws
        /// InvalidCastException if the stored object does not implement TDataContainer.
        /// </summary>
        public TDataContainer GetDataContainer<TDataContainer>()
        {
            object dataContainerObject = null;

            if (_IDs.TryGetValue(typeof(TDataContainer), out string dataContainerID))
            {
                if (_Containers.TryGetValue(dataContainerID, out dataContainerObject))
                {
                    return (TDataContainer)dataContainerObject;
                }
            }

            return default(TDataContainer);
        }

        /// <summary>
        /// Reads the container from the context rather than from _SystemContainers.
        /// </summary>
        public IDataContainer GetDataContainer(ISystemContext systemContext)
        {
            return systemContext.DataContainer;
        }

        /// <summary>
        /// CLIQStandard and CLIQRemote share the standard container type, while CLIQGo gets its
        /// own. Any other type throws before anything is registered. Registration comes before the
        /// context link, so if the system ID is already registered, Add throws and the context is
        /// left unchanged.
        /// </summary>
        public IDataContainer PrepareDataContainerForSystem(ISystem system, ISystemContext systemContext)
        {
            switch(system.SystemType)
            {
                case SystemType.CLIQStandard:
                case SystemType.CLIQRemote:
                    IStandardCLIQSystemDataContainer stadardCLIQSystemDataContainer = 
                        ClassFactoryDataContainers.ResolveDataContainer<IStandardCLIQSystemDataContainer>();

                    AddDataContainer(stadardCLIQSystemDataContainer, systemContext);
                    systemContext.DataContainer = stadardCLIQSystemDataContainer;
                    stadardCLIQSystemDataContainer.SystemContext = systemContext;

                    return stadardCLIQSystemDataContainer;

                case SystemType.CLIQGo:
                    ICLIQGoSystemDataContainer cliqGoSystemDataContainer =
                        ClassFactoryDataContainers.ResolveDataContainer<ICLIQGoSystemDataContainer>();

                    AddDataContainer(cliqGoSystemDataContainer, systemContext);
                    systemContext.DataContainer = cliqGoSystemDataContainer;
                    cliqGoSystemDataContainer.SystemContext = systemContext;

                    return cliqGoSystemDataContainer;

                default:
                    throw new DataContainerCannotBeCreatedForSystemTypeException(system.SystemType);
            }
        }

        /// <summary>
        /// Throws if no container is registered for the context's system ID. The container's data
        /// is cleared before it is removed, and the context's DataContainer property is not reset.
        /// </summary>
        public void DestroyDataContainerForSystem(ISystemContext systemContext)
        {
            IDataContainer systemDataContainer = null;

            if (!_SystemContainers.TryGetValue(systemContext.System.ID, out systemDataContainer))
            {
                throw new DataContainerNotFoundForSystemException(systemContext);
            }

            systemDataContainer.ClearData();
            _SystemContainers.Remove(systemContext.System.ID);
            systemDataContainer = null;
        }
    }
}
