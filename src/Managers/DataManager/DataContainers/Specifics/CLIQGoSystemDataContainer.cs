/*
 * Builds a system data container. The constructor resolves twelve entity containers from the class
 * factory and registers each one. Assigning SystemContext passes the context to ten of them, then
 * creates a loader and starts loading the system, so the context should be set only after
 * construction. Each assignment creates and starts a new loader. The message and service managers
 * are resolved lazily from the class factory on first use. ClearData first tells any loader that
 * the system is closing, then clears nine containers and drops all registrations.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.DataContainers.Specifics;
using Interfaces.DataContainers.SystemLoaders;
using Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker;
using Interfaces.Managers;
using Interfaces.Services;
using Managers.DataManager.DataContainers.SystemLoaders;

namespace Managers.DataManager.DataContainers.Specifics
{
    public class CLIQGoSystemDataContainer : Base.DataContainerBase, ICLIQGoSystemDataContainer
    {
        /// <summary>
        /// Kept so that MessageManager and ServiceManager can be resolved on first use rather than
        /// in the constructor.
        /// </summary>
        private IClassFactory _ClassFactory;
        private IMessageManager _MessageManager;
        private IServiceManager _ServiceManager;
        private ISystemContext _SystemContext;
        /// <summary>
        /// Null until SystemContext is first assigned, so reading SystemLoaderProgressTracker
        /// before then throws NullReferenceException, while ClearData guards with ?.
        /// </summary>
        private ISystemLoader _SystemLoader;

        #region constructors

        public CLIQGoSystemDataContainer(IClassFactory classFactory): base()
        {
            _ClassFactory = classFactory;
            // A single lookup object, shared by the twelve Resolve calls that follow.
            IClassFactoryEntityContainers entityContainersClassFactory = classFactory.Containers.EntityContainers;

            ISystemEntityContainer systemEntityContariner = entityContainersClassFactory.Resolve<ISystemEntityContainer>();
            AddEntityContainer(systemEntityContariner);

            ISystemCountersEntityContainer systemCountersEntityContariner = entityContainersClassFactory.Resolve<ISystemCountersEntityContainer>();
            AddEntityContainer(systemCountersEntityContariner);

            IMechanicalPositionsEntityContainer mechanicalPositionsEntityContariner = entityContainersClassFactory.Resolve<IMechanicalPositionsEntityContainer>();
            AddEntityContainer(mechanicalPositionsEntityContariner);

            IMechanicalKeysEntityContainer mechanicalKeysEntityContariner = entityContainersClassFactory.Resolve<IMechanicalKeysEntityContainer>();
            AddEntityContainer(mechanicalKeysEntityContariner);

            ICylindersEntityContainer cylindersEntityContariner = entityContainersClassFactory.Resolve<ICylindersEntityContainer>();
            AddEntityContainer(cylindersEntityContariner);

            IKeyGroupsEntityContainer keygroupsEntityContariner = entityContainersClassFactory.Resolve<IKeyGroupsEntityContainer>();
            AddEntityContainer(keygroupsEntityContariner);

            IElectronicKeysEntityContainer electronickeysEntityContariner = entityContainersClassFactory.Resolve<IElectronicKeysEntityContainer>();
            AddEntityContainer(electronickeysEntityContariner);

            ICKeysEntityContainer ckeysEntityContariner = entityContainersClassFactory.Resolve<ICKeysEntityContainer>();
            AddEntityContainer(ckeysEntityContariner);

            IRemotePDsEntityContainer remotepdsEntityContariner = entityContainersClassFactory.Resolve<IRemotePDsEntityContainer>();
            AddEntityContainer(remotepdsEntityContariner);

            ILocalPDsEntityContainer localpdsEntityContariner = entityContainersClassFactory.Resolve<ILocalPDsEntityContainer>();
            AddEntityContainer(localpdsEntityContariner);

            IKeyAccessesEntityContainer keyaccessesEntityContariner = entityContainersClassFactory.Resolve<IKeyAccessesEntityContainer>();
            AddEntityContainer(keyaccessesEntityContariner);

            IDiagnosticsEntityContainer diagnosticsEntityContariner = entityContainersClassFactory.Resolve<IDiagnosticsEntityContainer>();
            AddEntityContainer(diagnosticsEntityContariner);
        }

        #endregion

        #region properties

        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        private ISystemLoader SystemLoader
        {
            get { return _SystemLoader; }
            set { _SystemLoader = value; }
        }

        private IMessageManager MessageManager
        {
            get
            {
                // Resolved on the first read and cached in the field; every later read reuses the
                // same instance.
                if (_MessageManager == null)
                    _MessageManager = ClassFactory.Managers.MessageManager();
                return _MessageManager;
            }
        }

        private IServiceManager ServiceManager
        {
            get
            {
                // Resolved lazily in the same way as MessageManager, the first time the setter of
                // SystemContext creates a loader.
                if (_ServiceManager == null)
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                return _ServiceManager;
            }
        }

        public ISystemContext SystemContext
        {
            get { return _SystemContext; }
            set
            {
                // The field is stored before anything else, so the getter already returns the new
                // context while the containers are being updated and the loader is being built.
                _SystemContext = value;

                // Ten of the registered containers are looked up by interface type and receive the
                // context before the loader starts.
                GetEntityContainer<ISystemEntityContainer>().SystemContext = value;
                GetEntityContainer<ISystemCountersEntityContainer>().SystemContext = value;
                GetEntityContainer<IMechanicalPositionsEntityContainer>().SystemContext = value;
                GetEntityContainer<ICylindersEntityContainer>().SystemContext = value;
                GetEntityContainer<IMechanicalKeysEntityContainer>().SystemContext = value;
                GetEntityContainer<IKeyGroupsEntityContainer>().SystemContext = value;
                GetEntityContainer<IElectronicKeysEntityContainer>().SystemContext = value;
                GetEntityContainer<ICKeysEntityContainer>().SystemContext = value;
                GetEntityContainer<ILocalPDsEntityContainer>().SystemContext = value;
                GetEntityContainer<IDiagnosticsEntityContainer>().SystemContext = value;

                // Once the system has its containers, its loader reads it section by section.
                SystemLoader = CreateSystemLoader(ServiceManager, MessageManager, value);
                // In the base loader, BeginLoadSystem prepares the tasks and starts them on the
                // task scheduler. The setter can therefore return while sections are still
                // loading.
                SystemLoader.BeginLoadSystem();
            }
        }

        public ISystemLoaderProgressTracker SystemLoaderProgressTracker
        {
            // Reads the tracker of the current loader; a new assignment of SystemContext replaces
            // that loader and its tracker.
            get { return _SystemLoader.ProgressTracker; }
        }

        #endregion

        #region methods

        /// <summary>
        /// The loader of this kind of system.
        /// </summary>
        protected virtual ISystemLoader CreateSystemLoader(IServiceManager serviceManager, IMessageManager messageManager, ISystemContext systemContext)
        {
            // Called from the SystemContext setter with the lazily resolved managers. An override
            // in a subclass decides which loader every later load uses.
            return new CLIQGoSystemStandardSystemLoader(serviceManager, messageManager, systemContext);
        }

        public string GetContainerID()
        {
            // Unlike the fixed-string IDs of the other containers, this ID is the runtime type
            // name, so a subclass reports its own name.
            return GetType().Name;
        }

        /// <summary>
        /// Each listed container is cleared before RemoveEntityContainers, because after removal
        /// they can no longer be fetched by type. The loader is told first that the system closes.
        /// </summary>
        public void ClearData()
        {
            // A load still running stops before it reaches the containers dropped here.
            SystemLoader?.BeginCloseSystem();
            GetEntityContainer<ISystemEntityContainer>().ClearData();
            GetEntityContainer<ISystemCountersEntityContainer>().ClearData();
            GetEntityContainer<IMechanicalPositionsEntityContainer>().ClearData();
            GetEntityContainer<IMechanicalKeysEntityContainer>().ClearData();
            GetEntityContainer<IKeyGroupsEntityContainer>().ClearData();
            GetEntityContainer<IElectronicKeysEntityContainer>().ClearData();
            GetEntityContainer<IRemotePDsEntityContainer>().ClearData();
            GetEntityContainer<ILocalPDsEntityContainer>().ClearData();
            GetEntityContainer<IDiagnosticsEntityContainer>().ClearData();

            RemoveEntityContainers();
        }

        #endregion

    }
}
