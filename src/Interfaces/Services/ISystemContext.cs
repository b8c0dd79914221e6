using Interfaces.DataContainers;
using Interfaces.DataContainers.Others;
using Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker;
using Interfaces.Entities.Systems;
using Interfaces.UI.CKeyList;
using Interfaces.UI.CylinderList;
using Interfaces.UI.KeyList;
using Interfaces.UI.PDList;

using Optional;

using Types.General;
using Types.Views;
using Interfaces.UI.Lockchart;

namespace Interfaces.Services
{
    /// <summary>
    /// Allows to manage current opened system context.
    /// </summary>
    public interface ISystemContext
    {
        /// <summary>
        /// Holds the state of the system that is currently open. The lists, the counters and the
        /// pending-changes flag all describe that one system.
        /// </summary>
        ISystem System { get; set; }

        /// <summary>
        /// Read-only id of the open system.
        /// </summary>
        int ID { get; }

        IDataContainer DataContainer { get; set; }

        /// <summary>
        /// Lets a caller follow how far the system loaders have got.
        /// </summary>
        ISystemLoaderProgressTracker LoaderProgress { get; }

        IServicesCache ServicesCache { get; }

        IKeyListItems KeyList { get; set; }

        ICylinderListItems CylinderList { get; set; }

        ICKeyListItems CKeysList { get; set; }

        IPDListItems PDList { get; set; }

        /// <summary>
        /// Flags that there is unsaved work in the open system.
        /// </summary>
        bool PendingChanges { get; set; }

        FrameType ActiveFrame { get; set; }

        OpeningSystemMode OpeningSystemMode { get; set; }

        IMechanicalPosition KeybankMechanicalPosition { get; set; }

        /// <summary>
        /// These cached counts are set by callers and are not derived here, so they must be updated
        /// whenever the entity lists change.
        /// </summary>
        int NumElecKeys { get; set; }

        int NumGroups { get; set; }

        int NumCylinders { get; set; }

        int NumWallPD { get; set; }

        int NumMobilePD { get; set; }

        /// <summary>
        /// Gets the ID of publishing request.
        /// </summary>
        /// <value>
        /// Publishing request ID.
        /// </value>
        Option<string> OpenedByOrderId { get; }

        /// <summary>
        /// Gets the method used to open the system.
        /// </summary>
        /// <value>
        /// Method used to open the system.
        /// </value>
        OpenMethod OpeningMethod { get; }

        /// <summary>
        /// Rebuilds the cache that ServicesCache returns.
        /// </summary>
        void GenerateServicesCache ( );

        /// <summary>
        /// Stays empty until a lockchart saver is assigned.
        /// </summary>
        Option<ILockchartPendingChangesSaver> LockchartPendingChangesSaver { get; set; }

        /// <summary>
        /// Null means the number of cylinder groups has not been set.
        /// </summary>
        int? NumberOfCylinderGroups { get; set; }
    }
}
