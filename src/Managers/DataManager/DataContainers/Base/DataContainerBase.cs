using System;
using System.Collections.Generic;
using CustomExceptions.DataManager;
using Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker;

namespace Managers.DataManager.DataContainers.Base
{
    /// <summary>
    /// Holds the entity containers of a data container, one per entity container interface type.
    /// Containers that load no system have no progress tracker.
    /// </summary>
    public abstract class DataContainerBase
    {
        private Dictionary<Type, object> _EntityContainers = new Dictionary<Type, object>();

        public ISystemLoaderProgressTracker SystemLoaderProgressTracker
        {
            get { return null; }
        }

        /// <summary>
        /// Keyed by TEntityContainer, so a second container of the same type throws.
        /// </summary>
        protected void AddEntityContainer<TEntityContainer>(TEntityContainer entityContainer)
        {
            _EntityContainers.Add(typeof(TEntityContainer), entityContainer);
        }

        /// <summary>
        /// Throws when no container of that type is held, e.g. after RemoveEntityContainers.
        /// </summary>
        public TEntityContainer GetEntityContainer<TEntityContainer>()
        {
            if (!_EntityContainers.TryGetValue(typeof(TEntityContainer), out object entityContainer))
            {
                throw new DataContainerNotFoundException(typeof(TEntityContainer).Name);
            }
            return (TEntityContainer)entityContainer;
        }

        protected void RemoveEntityContainers()
        {
            _EntityContainers.Clear();
        }
    }
}
