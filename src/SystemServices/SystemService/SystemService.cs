/*
 * Serves one system by forwarding loading, lookup and pending-change checks to the system entity
 * container taken from the context's data container. The load and get calls pass the context
 * system's installation ID and system ID. The only state held is the context, which must be set
 * first.
 */
using System.Threading.Tasks;
using Interfaces.DataContainers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.Base;

namespace SystemServices.SystemService {
    public class SystemService : ISystemService, ISystemIndexedService {
        public SystemService() { }

        /// <summary>
        /// Starts out null, and every member below reads through it, so a call made before
        /// SystemContext is assigned fails.
        /// </summary>
        ISystemContext _SystemContext;
        public ISystemContext SystemContext {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }

        private IDataContainer DataContainer {
            get { return SystemContext.DataContainer; }
        }

        /// <summary>
        /// Resolved again on each access, so a replaced context or data container is picked up on
        /// the next call.
        /// </summary>
        private ISystemEntityContainer EntityContainer {
            get { return DataContainer.GetEntityContainer<ISystemEntityContainer>(); }
        }

        public Task LoadSystemAsync() {
            return EntityContainer.LoadSystemAsync(
                SystemContext.System.Installation.ID,
                SystemContext.System.ID);
        }

        /// <summary>
        /// Unlike the other methods, this passes no installation or system ID.
        /// </summary>
        public bool AreTherePendingChanges() {
            return EntityContainer.AreTherePendingChanges();
        }

        public Task<ISystem> GetSystemAsync() {
            return EntityContainer.GetSystemAsync(
                SystemContext.System.Installation.ID,
                SystemContext.System.ID);
        }
                
        /// <summary>
        /// Blocking counterpart of GetSystemAsync, using the same ID pair.
        /// </summary>
        public ISystem GetSystem() {
            return EntityContainer.GetSystem(
                SystemContext.System.Installation.ID,
                SystemContext.System.ID);        }
    }
}
