/*
 * Represents one opened system and the per-system state shared by managers and UI: the ISystem
 * itself, its data container, item counts, list view models, active frame, a pending-changes flag
 * and a cache of services. The constructor assigns a random ID, stores the system and the opening
 * method, and creates an empty ServicesCache. Services are fetched only when GenerateServicesCache
 * runs, through a service manager obtained lazily from the static ClassFactory, so ClassFactory
 * must be assigned first. LoaderProgress likewise reads DataContainer on first access, so
 * DataContainer must be set before then. Only PendingChanges raises a change notification; the
 * other setters just store the value.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.DataContainers;
using Interfaces.DataContainers.SystemLoaders;
using Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker;
using Interfaces.Services;
using Interfaces.UI.CKeyList;
using Interfaces.UI.CylinderList;
using Interfaces.UI.KeyList;
using Interfaces.UI.Lockchart;
using Interfaces.UI.PDList;
using Types.General;
using Types.Views;
using Utilities;
using Optional;
using System;
using Interfaces;
using Interfaces.DataContainers.ChangeTracker;
using Interfaces.DataContainers.Others;
using Interfaces.ClassFactory;

namespace ManagersUtils
{
    public class SystemContext : PropertyChangedNotifierSource, ISystemContext, IPendingChangesIndicator
    {
        /// <summary>
        /// Static and shared by every context; it is dereferenced on the first ServiceManager read,
        /// so a null factory there throws NullReferenceException.
        /// </summary>
        public static IClassFactory ClassFactory;

        private IServiceManager _ServiceManager;

        private IServiceManager ServiceManager
        {
            get
            {
                // The manager is created on first use and then reused for every GetService call
                // this context makes.
                if (_ServiceManager == null)
                {
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }
                return this._ServiceManager;
            }
        }

        private FrameType _ActiveFrame;

        private int _NumWallPD;

        public int NumWallPD
        {
            get { return _NumWallPD; }
            set { _NumWallPD = value; }
        }

        private int _NumMobilePD;

        public int NumMobilePD
        {
            get { return _NumMobilePD; }
            set { _NumMobilePD = value; }
        }

        private int _NumElecKeys;

        public int NumElecKeys
        {
            get { return _NumElecKeys; }
            set { _NumElecKeys = value; }
        }

        private int _NumGroups;

        public int NumGroups
        {
            get { return _NumGroups; }
            set { _NumGroups = value; }
        }

        private int _NumCylinders;

        public int NumCylinders
        {
            get { return _NumCylinders; }
            set { _NumCylinders = value; }
        }

        /// <summary>
        /// New contexts start in Open mode until a caller changes it.
        /// </summary>
        private OpeningSystemMode _OpeningSystemMode = OpeningSystemMode.Open;

        public OpeningSystemMode OpeningSystemMode
        {
            get { return _OpeningSystemMode; }
            set { _OpeningSystemMode = value; }
        }


        public FrameType ActiveFrame
        {
            get { return _ActiveFrame; }
            set { _ActiveFrame = value; }
        }

        private ISystem _System;

        public ISystem System
        {
            get { return _System; }
            set { _System = value; }
        }

        private int _ID;
        /// <summary>
        /// Read-only: the value is fixed by the constructor and cannot be changed afterwards.
        /// </summary>
        public int ID
        {
            get { return _ID; }
        }

        private IDataContainer _DataContainer;
        public IDataContainer DataContainer
        {
            get { return _DataContainer; }
            set { _DataContainer = value; }
        }

        private ISystemLoaderProgressTracker _ProgressTracker;

        public ISystemLoaderProgressTracker LoaderProgress
        {
            get
            {
                // The tracker is taken from DataContainer only once; if DataContainer is later
                // replaced, LoaderProgress keeps returning the tracker of the container that was
                // present on the first read.
                if (_ProgressTracker == null)
                {
                    _ProgressTracker = DataContainer.SystemLoaderProgressTracker;
                }
                return _ProgressTracker;
            }
        }

        public SystemContext(ISystem system, OpenMethod openBy)
        {
            // Random.Next excludes its upper bound, so the ID falls between 1 and int.MaxValue
            // minus 1 and is never zero or negative; nothing here checks it against other
            // contexts.
            Random randomGenerator = new Random();
            this._ID = randomGenerator.Next(1, int.MaxValue);
            this._System = system;
            this.OpeningMethod = openBy;
            // The cache starts empty; every slot stays null until GenerateServicesCache is called.
            _ServicesCache = new ServicesCache();
        }

        private IServicesCache _ServicesCache;
        public IServicesCache ServicesCache
        {
            get { return this._ServicesCache; }
        }

        private IKeyListItems _KeyList;

        public IKeyListItems KeyList
        {
            get { return _KeyList; }
            set { _KeyList = value; }
        }

        private ICylinderListItems _CylinderList;

        public ICylinderListItems CylinderList
        {
            get { return _CylinderList; }
            set { _CylinderList = value; }
        }

        private ICKeyListItems _CKeysList;

        public ICKeyListItems CKeysList
        {
            get { return _CKeysList; }
            set { _CKeysList = value; }
        }

        private IPDListItems _PDList;

        public IPDListItems PDList
        {
            get { return _PDList; }
            set { _PDList = value; }
        }

        private bool _PendingChanges;

        public bool PendingChanges
        {
            get
            {
                return this._PendingChanges;
            }
            set
            {
                _PendingChanges = value;
                // The notification is raised on every assignment, even when the new value equals
                // the old one, by passing the property name to the inherited Changed method.
                Changed("PendingChanges");
            }
        }

        public Option<string> OpenedByOrderId
        {
            // Computed on each read from OpeningMethod; the result is not stored.
            get { return OpeningMethod.GetOrderId(); }
        }

        /// <summary>
        /// Get-only auto-property, so it can be assigned only in the constructor.
        /// </summary>
        public OpenMethod OpeningMethod { get; }

        private IMechanicalPosition _KeybankMechanicalPosition;
        public IMechanicalPosition KeybankMechanicalPosition
        {
            get { return _KeybankMechanicalPosition; }
            set { _KeybankMechanicalPosition = value; }
        }

        /// <summary>
        /// An Option from the Optional library, so callers must handle both the Some case and the
        /// None case instead of checking for null.
        /// </summary>
        public Option<ILockchartPendingChangesSaver> LockchartPendingChangesSaver { get; set; }
        /// <summary>
        /// Nullable; it stays null until a caller assigns a count.
        /// </summary>
        public int? NumberOfCylinderGroups { get; set; }

        /// <summary>
        /// Asks the service manager for each of the eleven services, passing this context, and
        /// overwrites the matching cache slot. Calling it again replaces every stored reference
        /// with whatever the manager returns at that time. The first call also creates the manager
        /// through ClassFactory.
        /// </summary>
        public void GenerateServicesCache()
        {
            ServicesCache.SystemService = ServiceManager.GetService<ISystemService>(this);
            ServicesCache.SystemCountersService = ServiceManager.GetService<ISystemCountersService>(this);
            ServicesCache.MechanicalPositionsService = ServiceManager.GetService<IMechanicalPositionsService>(this);
            ServicesCache.CylindersService = ServiceManager.GetService<ICylindersService>(this);
            ServicesCache.MechanicalKeysService = ServiceManager.GetService<IMechanicalKeysService>(this);
            ServicesCache.KeyGroupsService = ServiceManager.GetService<IKeyGroupsService>(this);
            ServicesCache.ElectronicKeysService = ServiceManager.GetService<IElectronicKeysService>(this);
            ServicesCache.RemotePDsService = ServiceManager.GetService<IRemotePDsService>(this);
            ServicesCache.LocalPDsService = ServiceManager.GetService<ILocalPDsService>(this);
            ServicesCache.CKeysService = ServiceManager.GetService<ICKeysService>(this);
            ServicesCache.KeyAccessesService = ServiceManager.GetService<IKeyAccessesService>(this);
        }
    }
}
