using System;
using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Actions;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using Validators.SystemIdCards;
using Actions.SystemIDCards;
using Actions.MagneticCard;
using Actions.Systems;
using System.Linq;
using Interfaces.Actions.ElectronicProducts.Downloaders;
using Types.Entities.Systems;
using Interfaces.Actions.ElectronicProducts.Firmwares;
using Interfaces.Actions.ElectronicInformation;
using Interfaces.Actions.AAKeysActions;
using Interfaces.Actions.ElectronicProducts.ElectronicProducts;

namespace Actions
{
    /// <summary>
    /// This class is used to create actions. This class "publishes" the available actions, except in the case of system
    /// actions, these are retrieved by calling SystemActions.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>
    /// The way the actions are "published" is either as a get-only property for ActionManagers or as an
    /// operation (read a method), for system actions.
    /// </para>
    /// <para>
    /// The application should not call Generate...() methods on the classfactory to get actions.
    /// </para>
    /// <para>
    /// For actions there are two main types: 1) A collection of methods, that are not dependent on a
    /// system, inside the action class. 2) A collection of methods, dependent on a system (ISystemActions)
    /// This is in order to defer the problem deciding (at runtime, when the user often is asked to plug in
    /// a SSI) what flavour of SSI there is, and what possible challenges might exist for the SSI. 
    ///  </para>
    /// </remarks>
    public class ActionManager : IActionManager
    {
        #region Property members

        /// <summary>
        /// Every action set the manager hands out is generated through this factory, so the UI
        /// never calls the Generate methods itself.
        /// </summary>
        private readonly IClassFactory _classFactory;
        /// <summary>
        /// Cache of system actions keyed by system ID. A second request for the same system returns
        /// the same instance until DestroySystemActions removes it.
        /// </summary>
        private readonly IDictionary<Int32, ISystemActions> _systemActions;
        /// <summary>
        /// Holds every action created through the properties so DestroyAllActions can dispose them.
        /// Only ActionBase instances are disposed; other entries are just released.
        /// </summary>
        private readonly IList<Object> _actionsList;
        /// <summary>
        /// Unlike the other properties, this action set is created once on first use and shared
        /// afterwards. It is not added to _actionsList, so DestroyAllActions does not dispose it.
        /// </summary>
        private readonly Lazy<ISystemsActions> _systemsActions;
        /// <summary>
        /// Created once on first use and shared, like _systemsActions. It is also not tracked in
        /// _actionsList.
        /// </summary>
        private readonly Lazy<SystemIDCardActions> _systemIDCardActions;

        #endregion

        #region Constructoring

        /// <summary>
        /// Creates the action manager. The IClassFactory is used to generate the actions.
        /// </summary>
        /// 
        /// <param name="classFactory">the class factory</param>
        public ActionManager(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            _systemActions = new Dictionary<Int32, ISystemActions>();
            _actionsList = new List<object>();
            // One validator and one magnetic card action set are shared by both lazily created
            // action sets below.
            SystemIdCardValidator systemIdCardValidator = new SystemIdCardValidator();

            MagneticCardActions magneticCardActions = new MagneticCardActions(classFactory);

            // Building this is deferred so that the language service and job manager are fetched
            // from the class factory only when SystemsActions is first read, not at construction.
            _systemsActions = new Lazy<ISystemsActions>(() =>
                new SystemsActions(classFactory,
                magneticCardActions,
                systemIdCardValidator,
                InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(ClassFactory.Managers.ServiceManager().GetService<ILanguagesService>()),
                new JobManager.UiProcessIndicator(classFactory.Managers.JobManager())));
            _systemIDCardActions = new Lazy<SystemIDCardActions>(() =>
                new SystemIDCardActions(classFactory,
                magneticCardActions,
                systemIdCardValidator));
            
        }

        #endregion

        #region Properties

        private IClassFactory ClassFactory => _classFactory;
 
        /// <summary>
        /// Returns a user authentication action
        /// </summary>
        /// 
        /// <returns>IUserAuthenticationActions</returns>
        public IUserAuthenticationActions UserAuthenticationActions
        {
            get
            {
                // Each read of this property, like most of the properties below, generates a new
                // action set and registers it for disposal. Callers that read the property
                // repeatedly get separate instances, and the list keeps growing until
                // DestroyAllActions runs.
                IUserAuthenticationActions actions = ClassFactory.Actions.GenerateUserAuthenticationActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Returns a application lifecycle actions. The actions are part of the actions that occur when
        /// starting or closing Compliance Management System
        /// </summary>
        /// 
        /// <returns>IApplicationLifeCycleActions</returns>
        public IApplicationLifeCycleActions ApplicationLifeCycleActions
        {
            get
            {
                IApplicationLifeCycleActions actions = ClassFactory.Actions.GenerateApplicationLifeCycleActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Returns a transceiver action
        /// </summary>
        /// 
        /// <returns>ITransceiverActions</returns>
        public ITransceiverActions TransceiverActions
        {
            get
            {
                ITransceiverActions actions = ClassFactory.Actions.GenerateTransceiverActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Returns a PD setup action
        /// </summary>
        /// 
        /// <returns>IPDSetupActions</returns>
        public IPDSetupActions PDSetupActions
        {
            get
            {
                IPDSetupActions actions = ClassFactory.Actions.GeneratePDSetupActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Returns a Persons action
        /// </summary>
        /// 
        /// <returns>IPersonActions</returns>
        public IPersonActions PersonActions
        {
            get
            {
                IPersonActions actions = ClassFactory.Actions.GeneratePersonActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Returns a ProgrammingAction
        /// </summary>
        public IProgrammingActions ProgrammingActions
        {
            get
            {
                IProgrammingActions actions = ClassFactory.Actions.GenerateProgrammingActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Returns a address action
        /// </summary>
        /// 
        /// <returns>IAddressActions</returns>
        public IAddressActions AddressActions
        {
            get
            {
                IAddressActions actions = ClassFactory.Actions.GenerateAddressActions();
                AddAction(actions);

                return actions;
            }
        }

        public ICustomizationActions CustomizationActions
        {
            get
            {
                ICustomizationActions actions = ClassFactory.Actions.GenerateCustomizationActions();
                AddAction(actions);

                return actions;
            }
        }

        public IUserActions UserActions
        {
            get
            {

                IUserActions actions = ClassFactory.Actions.GenerateUserActions();
                AddAction(actions);

                return actions;
            }
        }

        public ISystemsActions SystemsActions
        {
            get
            {

                // Returns the single shared instance; it is not registered in _actionsList.
                return _systemsActions.Value;
            }
        }

        /// <summary>
        /// Returns a SetupOptionsActions
        /// </summary>
        public ISetupOptionsActions SetupOptionsActions
        {
            get
            {
                ISetupOptionsActions actions = ClassFactory.Actions.GenerateSetupOptionsActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Returns a CustomerAction
        /// </summary>
        public ICustomerActions CustomerActions
        {
            get
            {
                ICustomerActions actions = ClassFactory.Actions.GenerateCustomerActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Creates a set of system actions based on the system type of the system context.
        /// This is the only call the UI should use in order to get system actions.
        /// </summary>
        /// <param name="systemContext">A system context.</param>
        /// <returns>System actions to use with that system context.</returns>
        public ISystemActions SystemActions(ISystemContext systemContext)
        {
            // Delegates to GetSystemActions, which caches per system ID, so repeated calls for the
            // same system reuse the same actions.
            return GetSystemActions(systemContext);
        }

        /// <summary>
        /// Returns a mainactions
        /// </summary>
        ///
        /// <returns>IMainActions</returns>
        public IMainActions MainActions
        {
            get
            {
                IMainActions actions = ClassFactory.Actions.GenerateMainActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Get access to the DataAccessActions interface.
        /// </summary>
        public IDataAccessActions DataAccessActions
        {
            get
            {
                IDataAccessActions actions = ClassFactory.Actions.GenerateDataAccessActions();
                AddAction(actions);

                return actions;
            }
        }

        public IFixedReportsActions FixedReportsActions
        {
            get
            {
                IFixedReportsActions actions = ClassFactory.Actions.GenerateFixedReportsActions();
                AddAction(actions);

                return actions;
            }
        }

        public IContactInformationActions ContactInformationActions
        {
            get
            {
                IContactInformationActions actions = ClassFactory.Actions.GenerateContactInformationActions();
                AddAction(actions);

                return actions;
            }
        }


        public IEntityActions EntityActions
        {
            get
            {
                IEntityActions actions = ClassFactory.Actions.GenerateEntityActions();
                AddAction(actions);

                return actions;
            }
        }

        public IDownloadersActions DownloadersActions
        {
            get
            {
                IDownloadersActions actions = ClassFactory.Actions.GenerateDownloadersActions();
                AddAction(actions);

                return actions;
            }
        }
        public IDownloaderListActions DownloaderListActions
        {
            get
            {
                IDownloaderListActions actions = ClassFactory.Actions.GenerateDownloaderListActions();
                AddAction(actions);

                return actions;
            }
        }

        public IBootloadersActions BootloadersActions
        {
            get
            {
                IBootloadersActions actions = ClassFactory.Actions.GenerateBootloadersActions();
                AddAction(actions);

                return actions;
            }
        }

        public IFirmwareActions FirmwareActions
        {
            get
            {
                IFirmwareActions actions = ClassFactory.Actions.GenerateFirmwareActions();
                AddAction(actions);

                return actions;
            }
        }

        public IFirmwareListActions FirmwareListActions
        {
            get
            {
                IFirmwareListActions actions = ClassFactory.Actions.GenerateFirmwareListActions();
                AddAction(actions);

                return actions;
            }
        }

        public IInstallationActions InstallationActions
        {
            get
            {
                IInstallationActions actions = ClassFactory.Actions.GenerateInstallationActions();
                AddAction(actions);

                return actions;
            }
        }

        public IAAKeysActions AAKeysActions
        {
            get
            {
                IAAKeysActions actions = ClassFactory.Actions.GenerateAAKeysActions();
                AddAction(actions);

                return actions;
            }
        }
        public IElectronicProductActions ElectronicProductActions
        {
            get
            {
                IElectronicProductActions actions = ClassFactory.Actions.GenerateElectronicProductActions();
                AddAction(actions);

                return actions;
            }
        }

        public IElectronicProductListActions ElectronicProductListActions
        {
            get
            {
                IElectronicProductListActions actions = ClassFactory.Actions.GenerateElectronicProductListActions();
                AddAction(actions);

                return actions;
            }
        }

        public IElectronicInformationActions ElectronicInformationActions
        {
            get
            {
                IElectronicInformationActions actions = ClassFactory.Actions.GenerateElectronicInformationActions();
                AddAction(actions);

                return actions;
            }
        }

        public ISystemCYMENEXGeneratorActions SystemCYMENEXGeneratorActions
        {
            get
            {
                ISystemCYMENEXGeneratorActions actions = ClassFactory.Actions.GenerateSystemCYMENEXGeneratorActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Get access to ISystemIDCardActions interface.
        /// </summary>
        public ISystemIDCardActions SystemIDCardActions => _systemIDCardActions.Value;


        /// <summary>
        /// Returns a wipe center action
        /// </summary>
        ///
        /// <returns>IWipeCentersActions</returns>
        public IWipeCenterActions WipeCenterActions
        {
            get
            {
                IWipeCenterActions actions = ClassFactory.Actions.GenerateWipeCenterActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Returns a marking information action
        /// </summary>
        ///
        /// <returns>IMarkingInformationActions</returns>
        public IMarkingInformationActions MarkingInformationActions
        {
            get
            {
                IMarkingInformationActions actions = ClassFactory.Actions.GenerateMarkingInformationActions();
                AddAction(actions);

                return actions;
            }
        }

        public ITimeZoneActions TimeZoneActions
        {
            get
            {
                ITimeZoneActions actions = ClassFactory.Actions.GenerateTimeZoneActions();
                AddAction(actions);
                return actions;
            }
        }

        public ISecurityTokenActions SecurityTokenActions
        {
            get
            {
                ISecurityTokenActions actions = ClassFactory.Actions.GenerateSecurityTokenActions();
                AddAction(actions);

                return actions;
            }
        }

        public ICLIQAPIActions CLIQAPIActions
        {
            get
            {
                ICLIQAPIActions actions = ClassFactory.Actions.GenerateCLIQAPIActions();
                AddAction(actions);

                return actions;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Removes the cached actions for this context's system and destroys them. The next
        /// SystemActions call for that system then creates a fresh set.
        /// </summary>
        public void DestroySystemActions(ISystemContext systemContext)
        {
            ISystemActions systemActions = null;

            if (systemContext == null)
            {
                // A null context is rejected before its System is dereferenced.
                throw new ArgumentNullException();
            }

            // If the system has no cached actions, nothing happens and no error is raised.
            if (!_systemActions.TryGetValue(systemContext.System.ID, out systemActions))
            {
                return;
            }

            // The entry is removed before DestroyActions runs, so the dictionary no longer holds
            // it even if destroying fails.
            _systemActions.Remove(systemContext.System.ID);

            systemActions.DestroyActions();
        }

        /// <summary>
        /// Disposes every tracked action. Entries that are not ActionBase are only dropped from the
        /// list. Cached system actions are not destroyed here.
        /// </summary>
        public void DestroyAllActions()
        {
            // The count is read once before the loop. This is valid only because the loop body
            // never adds to or removes from the list.
            for (int i = _actionsList.Count, ii = 0; ii < i; ii++)
            {
                if (_actionsList[ii] is ActionBase)
                {
                    (_actionsList[ii] as ActionBase).Dispose();
                }
                // The slot is nulled after disposal, then the list is cleared, so no reference to
                // a disposed action stays reachable through the manager.
                _actionsList[ii] = null;
            }
            
            _actionsList.Clear();
        }


        /// <summary>
        /// Returns a reseller action
        /// </summary>
        /// 
        /// <returns>IResellerActions</returns>
        public IResellerActions ResellerActions
        {
            get
            {
                IResellerActions actions = ClassFactory.Actions.GenerateResellerActions();
                AddAction(actions);

                return actions;
            }
        }

        /// <summary>
        /// Get access to IAuditEventActions interface.
        /// </summary>
        public IAuditEventActions AuditEventActions
        {
            get
            {
                IAuditEventActions auditEventActions = ClassFactory.Actions.GenerateAuditEventActions();
                AddAction(auditEventActions);

                return auditEventActions;
            }
        }

        /// <summary>
        /// Get access to IPublishingActions interface.
        /// </summary>
        public IPublishingActions PublishingActions
        {
            get
            {
                var publishingActions = ClassFactory.Actions.GeneratePublishingActions();
                AddAction(publishingActions);

                return publishingActions;
            }
        }

        /// <summary>
        /// Returns the Backup and restore Action. Used when loading/taking backups of Master keys.
        /// </summary>
        public IBackupsActions BackupActions
        {
            get
            {
                IBackupsActions backupsActions = ClassFactory.Actions.GenerateBackupActions();
                AddAction(backupsActions);

                return backupsActions;
            }
        }
        
        /// <summary>
        /// Get access to the ICustomTasksActions interface.
        /// </summary>
        public ICustomTasksActions CustomTasksActions
        {
            get
            {
                ICustomTasksActions customTasksActions = ClassFactory.Actions.GenerateCustomTasksActions();
                AddAction(customTasksActions);

                return customTasksActions;
            }
        }

        #endregion

        #region Privatehelpers

        /// <summary>
        /// Support method that collects and collates all created action (ISystemActions or IActions),
        /// so that they can be disposed of in one swing, by calling DestroyAllActions() when the system will be closed.
        /// </summary>
        /// 
        /// <param name="action">the action that shall be collected</param>
        private void AddAction(object action)
        {
            // IndexOf compares by Equals, so an instance already in the list is not added twice.
            // Each call costs a linear scan of the list.
            if (_actionsList.IndexOf(action) == -1)
            {
                _actionsList.Add(action);
            }
        }

        /// <summary>
        /// Method to generate system specific actions. Here the system for which the actions belongs to, is known.
        /// </summary>
        /// 
        /// <param name="systemContext">in parameter: systemContext, that knows of the system</param>
        /// 
        /// <returns>ISystemActions</returns>
        private ISystemActions GetSystemActions(ISystemContext systemContext)
        {
            // Gives the system actions for the context's system ID, creating and caching them on
            // first request.
            ISystemActions actions = null;

            if (systemContext == null)
            {
                throw new ArgumentNullException();
            }

            // A cached entry is returned whatever the current SystemType is; the type is only
            // inspected when the entry is first created.
            if (_systemActions.TryGetValue(systemContext.System.ID, out actions))
            {
                return actions;
            }

            actions = GetBestSystemActionsForSystem(systemContext);

            // Add would throw on a duplicate ID. The TryGetValue check above prevents that, but
            // only while calls are not concurrent, since the dictionary has no locking.
            _systemActions.Add(systemContext.System.ID, actions);

            return actions;
        }

        /// <summary>
        /// Maps the system type to its action set. A standard CLIQ and a local manager system share
        /// one action set; a CLIQ Go system has the SMB set. Any type not listed throws, so nothing
        /// is cached for it.
        /// </summary>
        private ISystemActions GetBestSystemActionsForSystem(ISystemContext systemContext)
        {
            
            switch (systemContext.System.SystemType)
            {
                case SystemType.Mechanical:
                    return ClassFactory.Actions.GenerateMechanicalSystemActions(systemContext);

                case SystemType.StandardCLIQ:
                case SystemType.LocalManager:
                    return ClassFactory.Actions.GenerateStandardCLIQSystemActions(systemContext);

                case SystemType.CLIQGo:
                    return ClassFactory.Actions.GenerateSMBSystemActions(systemContext);

                default:
                    throw new CustomExceptions.Managers.ActionManager.ActionManagerCannotCreateActionsSystemForThisKindOfSystemException(systemContext.System.SystemType, null);
            }
        }
        #endregion
    }
}
