using Interfaces.Services;
using System.Collections.Generic;
using Interfaces.Collections;

namespace Interfaces.UI.Systems
{
    /// <summary>
    /// Systems that are open, and the active one among them.
    /// </summary>
    public interface IOpenedSystemsCollection
    {
        /// <summary>
        /// Adding a system makes it the active one unless setActive is false.
        /// </summary>
        void AddSystem(ISystemContext systemContext, bool setActive = true);

        void RemoveSystem(ISystemContext systemContext);

        IDispatchingObservableCollection<ISystemContext> Data { get; }

        /// <summary>
        /// The active system is expected to be one of the entries in Data.
        /// </summary>
        ISystemContext ActiveSystem { get; set; }

        /// <summary>
        /// Looks up a context by the system identifier, while GetSystem takes the index in Data.
        /// </summary>
        ISystemContext GetSystemContextByIDSystem(int idSystem);

        ISystemContext GetSystem(int index);

        int GetNumSystems();

        /// <summary>
        /// Tells whether a system with the identifier is open.
        /// </summary>
        bool IsSystemOpened(int idSystem);

        /// <summary>
        /// Gets the number of systems with pending changes.
        /// </summary>
        /// <returns>The number of systems with pending changes.</returns>
        int GetNumSystemsWithPendingChanges();

        /// <summary>
        /// Gets a list of systems With pending changes.
        /// </summary>
        /// <returns>The list of systems With pending changes.</returns>
        List<ISystemContext> GetListOfSystemsWithPendingChanges();
    }
}
