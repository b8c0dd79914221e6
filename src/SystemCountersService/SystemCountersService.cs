using System.Threading.Tasks;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Services;
using Interfaces.DataContainers;
using Interfaces.Services.Base;

namespace SystemCountersService
{
    /// <summary>
    /// Counters are held in the system context's entity container, so services sharing one context
    /// draw IDs from the same counters.
    /// </summary>
    public class SystemCountersService : ISystemCountersService, ISystemIndexedService
    {
        #region Constructor

        /// <summary>
        /// This leaves SystemContext unset. The property must be assigned before any method is
        /// called.
        /// </summary>
        public SystemCountersService()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SystemCountersService(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }

        #endregion

        #region Properties

        private ISystemContext _SystemContext;
        /// <summary>
        /// Assigning a new context switches every later call to that context's counters. Counters
        /// already loaded in the old context are not carried over.
        /// </summary>
        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set { _SystemContext = value; }
        }
        /// <summary>
        /// DataContainer is read through SystemContext on each access. A service built with the
        /// parameterless constructor has no context until the SystemContext property is set, so
        /// calling any method before that dereferences null.
        /// </summary>
        private IDataContainer DataContainer { get { return SystemContext.DataContainer; } }
        /// <summary>
        /// The entity container is looked up again on every access rather than cached, so after
        /// SystemContext is replaced, each call goes to the new context's container.
        /// </summary>
        private ISystemCountersEntityContainer EntityContainer { get { return DataContainer.GetEntityContainer<ISystemCountersEntityContainer>(); } }
        #endregion

        #region Methods

        /// <summary>
        /// This must complete before any GetNext method is called, otherwise the loaded-data check
        /// in those methods fails.
        /// </summary>
        public Task LoadSystemCountersAsync()
        {
            return EntityContainer.LoadSystemCountersAsync();
        }

        /// <summary>
        /// This reports whether handed-out IDs have changed counters that SavePendingChanges has
        /// not yet written.
        /// </summary>
        public bool AreTherePendingChanges()
        {
            return EntityContainer.AreTherePendingChanges();
        }

        /// <summary>
        /// Counters that were incremented but not saved are lost if the data is reloaded. The same
        /// IDs can then be handed out again.
        /// </summary>
        public Task SavePendingChanges()
        {
            return EntityContainer.SavePendingChanges();
        }

        /// <summary>
        /// Increments the number of MechanicalPositions and returns the ID to use for the new MechanicalPosition.
        /// </summary>
        /// <returns>The ID to use for the new MechanicalPosition.</returns>
        public Task<int> GetNextIDMechanicalPositionAsync()
        {
            // CheckDataIsLoaded runs before the counter is read, so an ID is never handed out from
            // counters that LoadSystemCountersAsync has not yet loaded. Every GetNext method below
            // keeps this same order.
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextIDMechanicalPositionAsync();
        }

        /// <summary>
        /// Increments the number of MechanicalKeys and returns the ID to use for the new MechanicalKey.
        /// </summary>
        /// <returns>The ID to use for the new MechanicalKey.</returns>
        public Task<int> GetNextIDMechanicalKeyAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextIDMechanicalKeyAsync();
        }

        /// <summary>
        /// Increments the number of Cylinders and returns the ID to use for the new Cylinder.
        /// </summary>
        /// <returns>The ID to use for the new Cylinder.</returns>
        public Task<int> GetNextIDCylinderAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextIDCylinderAsync();
        }

        /// <summary>
        /// Increments the number of ElectronicKeys and returns the ID to use for the new ElectronicKey.
        /// </summary>
        /// <returns>The ID to use for the new ElectronicKey.</returns>
        public Task<int> GetNextIDElectronicKeyAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextIDElectronicKeyAsync();
        }

        /// <summary>
        /// Increments the number of RemotePDs and returns the ID to use for the new RemotePD.
        /// </summary>
        /// <returns>The ID to use for the new RemotePD.</returns>
        public Task<int> GetNextIDRemotePDAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextIDRemotePDAsync();
        }

        /// <summary>
        /// Increments the number of LocalPDs and returns the ID to use for the new LocalPD.
        /// </summary>
        /// <returns>The ID to use for the new LocalPD.</returns>
        public Task<int> GetNextIDLocalPDAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextIDLocalPDAsync();
        }

        /// <summary>
        /// Increments the number of CKeys and returns the ID to use for the new CKey.
        /// </summary>
        /// <returns>The ID to use for the new CKey.</returns>
        public Task<int> GetNextIDCKeyAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextIDCKeyAsync();
        }

        /// <summary>
        /// Increments the number of Master CKeySecurityUIDs and returns the ID to use for the new Master CKeySecurityUID.
        /// </summary>
        /// <returns>The ID to use for the new Master CKeySecurityUID.</returns>
        public Task<int> GetNextMasterCKeySecurityUIDAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextMasterCKeySecurityUIDAsync();
        }

        /// <summary>
        /// Increments the number of CKeySecurityUIDs and returns the ID to use for the new CKeySecurityUID.
        /// </summary>
        /// <returns>The ID to use for the new CKeySecurityUID.</returns>
        public Task<int> GetNextCKeySecurityUIDAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextCKeySecurityUIDAsync();
        }

        /// <summary>
        /// Increments the number of KeyGroupSecurityGroups and returns the ID to use for the new KeyGroupSecurityGroup.
        /// </summary>
        /// <returns>The ID to use for the new KeyGroupSecurityGroup.</returns>
        public Task<int> GetNextKeyGroupSecurityGroupAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextKeyGroupSecurityGroupAsync();
        }

        /// <summary>
        /// Increments the number of SubMaster CKeySecurityUIDs and returns the ID to use for the new SubMaster CKeySecurityUID.
        /// </summary>
        /// <returns>The ID to use for the new SubMaster CKeySecurityUID.</returns>
        public Task<int> GetNextSubMasterCKeySecurityUIDAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextSubMasterCKeySecurityUIDAsync();
        }

        /// <summary>
        /// Increments the number of CylinderSecurityGroups and returns the ID to use for the new CylinderSecurityGroup.
        /// </summary>
        /// <returns>The ID to use for the new CylinderSecurityGroup.</returns>
        public Task<int> GetNextCylinderSecurityGroupAsync()
        {
            EntityContainer.CheckDataIsLoaded();
            return EntityContainer.GetNextCylinderSecurityGroupAsync();
        }

        #endregion
    }
}
