/*
 * Answers whether dynamic full accesses must be removed by passing the query to the key-accesses
 * entity container, which it looks up through its system context.
 */
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Services;
using Interfaces.Services.Base;

namespace KeyAccessesService
{
    public class KeyAccessesService : IKeyAccessesService, ISystemIndexedService
    {
        /// <summary>
        /// The service manager creates the service and then hands it the system context.
        /// </summary>
        public KeyAccessesService()
        {
        }

        public KeyAccessesService(ISystemContext systemContext)
        {
            SystemContext = systemContext;
        }

        /// <summary>
        /// Must be set before any query, because EntityContainer reads it without a null check.
        /// </summary>
        public ISystemContext SystemContext { get; set; }

        /// <summary>
        /// Looked up again on every access rather than cached, so it follows whichever context is
        /// currently assigned.
        /// </summary>
        private IKeyAccessesEntityContainer EntityContainer
        {
            get
            {
                return SystemContext.DataContainer.GetEntityContainer<IKeyAccessesEntityContainer>();
            }
        }

        public bool NeedsToRemoveDynamicFullAccesses(int idInstallation, int idSystem, int[] keyIds)
        {
            return EntityContainer.NeedsToRemoveDynamicFullAccesses(idInstallation, idSystem, keyIds);
        }
    }
}
