/*
 * Loads a CLIQ Go system into the shared system context by splitting the work into section tasks.
 * PrepareTasks resets every section status in SystemContext.LoaderProgress, queues one task per
 * section with the base loader, and caches one more service. Each section task gets its service
 * from the service manager and stores it in SystemContext.ServicesCache so later code can reach
 * it. It then runs the service's load and on success marks its status Completed. Begin and end
 * messages go through the message manager so listeners can follow progress, and a cancellation
 * check before and after each load stops a section without marking it.
 */
namespace Managers.DataManager.DataContainers.SystemLoaders
{
    using System;
    using Managers.DataManager.DataContainers.SystemLoaders.Base;
    using Interfaces.Managers;
    using Interfaces.Services;
    using global::MessagesManager.Messages.SystemLoader;
    using global::MessagesManager.Messages.SystemLoader.SpecificSections;
    using Types.DataContainers.SystemLoaders;

    /// <summary>
    /// Loads a CLIQ Go system section by section. Each section checks for cancellation before and
    /// after its load, and reports begin and end messages.
    /// </summary>
    public class CLIQGoSystemStandardSystemLoader : SystemStandardSystemLoader
    {
        /// <summary>
        /// Used only to look up the service for each section; set once by the constructor and never
        /// replaced.
        /// </summary>
        private IServiceManager _ServiceManager;

        /// <summary>
        /// The message manager and system context are handed to the base loader, which exposes them
        /// as MessageManager and SystemContext to every section task below.
        /// </summary>
        public CLIQGoSystemStandardSystemLoader(IServiceManager serviceManager, IMessageManager messageManager, ISystemContext systemContext) : 
            base(messageManager, systemContext)
        {
            _ServiceManager = serviceManager;
        }

        private IServiceManager ServiceManager => _ServiceManager;

        /// <summary>
        /// Every section is reset to NotStarted before tasks are queued, so progress from an
        /// earlier load does not carry over.
        /// </summary>
        private void SetupDetailProgress()
        {
            SystemContext.LoaderProgress.DetailedStatus.SystemInformation = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.SystemCounters = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.MechanicalPositions = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.MechanicalKeys = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.Cylinders = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.KeyGroups = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.ElectronicKeys = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.CKeys = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.RemotePDs = SystemLoaderSectionStatus.NotStarted;
            SystemContext.LoaderProgress.DetailedStatus.LocalPDs = SystemLoaderSectionStatus.NotStarted;
        }

        /// <summary>
        /// Cylinders and CKeys are reset here but no task loads them, so their status stays
        /// NotStarted. The key access service is cached here rather than in a section task.
        /// </summary>
        public override void PrepareTasks()
        {
            // Statuses are reset before any task is added, so this call cannot put a section that
            // was already marked Completed back to NotStarted.
            SetupDetailProgress();

            // Queue order is system information, counters, mechanical positions, mechanical keys,
            // key groups, electronic keys, then remote and local PDs.
            AddTask(LoadSystemInformation);
            AddTask(LoadSystemCounters);
            AddTask(LoadMechanicalPositions);
            AddTask(LoadMechanicalKeys);
            AddTask(LoadKeyGroups);
            AddTask(LoadElectronicKeys);
            AddTask(LoadRemotePDs);
            AddTask(LoadLocalPDs);

            // Added after the tasks are queued; no section in this class loads data for this
            // service, it is only stored in the cache.
            SystemContext.ServicesCache.KeyAccessesService = ServiceManager.GetService<IKeyAccessesService>(SystemContext);
        }


        /// <summary>
        /// The async void method returns to its caller at the first await. Any ordering between
        /// sections therefore depends on how the base class runs tasks; a load that throws ends the
        /// section unloaded, so the system still ends its load.
        /// </summary>
        private async void LoadSystemInformation()
        {
            if (CancellationRequested())
            {
                return;
            }
            
            MessageManager.Send(new BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemInformation));
            
            // The service is cached before its load starts, so it stays in ServicesCache even when
            // the load throws or cancellation follows.
            SystemContext.ServicesCache.SystemService = ServiceManager.GetService<ISystemService>(SystemContext);
            try
            {
                await SystemContext.ServicesCache.SystemService.LoadSystemAsync();
            }
            catch (Exception)
            {
                // The end message still goes out on failure, but the status stays NotStarted, so
                // progress shows the section as unloaded.
                MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemInformation));
                return;
            }

            // If cancellation happens during the load, the section is left not Completed and no
            // end message is sent, even though the service was already cached.
            if (CancellationRequested())
            {
                return;
            }

            // Completed is set before the end message, so a listener reacting to that message
            // already sees the final status.
            SystemContext.LoaderProgress.DetailedStatus.SystemInformation = SystemLoaderSectionStatus.Completed;
            MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemInformation));
        }

        private async void LoadSystemCounters()
        {
            // This first check keeps a cancelled section from sending a begin message;
            // cancellation after it can leave a begin message with no matching end.
            if (CancellationRequested())
            {
                return;
            }

            MessageManager.Send(new BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemCounters));

            SystemContext.ServicesCache.SystemCountersService = ServiceManager.GetService<ISystemCountersService>(SystemContext);
            // TryLoadSectionAsync takes the service's load method as a delegate and reports
            // success as a bool, so a failed load is handled here without a try block.
            bool loaded = await TryLoadSectionAsync(SystemContext.ServicesCache.SystemCountersService.LoadSystemCountersAsync);

            if (CancellationRequested())
            {
                return;
            }

            // A failed load still sends the end message below; only the status tells failure
            // apart, staying NotStarted.
            if (loaded)
            {
                SystemContext.LoaderProgress.DetailedStatus.SystemCounters = SystemLoaderSectionStatus.Completed;
            }
            MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemCounters));
        }

        private async void LoadMechanicalPositions()
        {
            if (CancellationRequested())
            {
                return;
            }

            // Reported to listeners under MechanicalPlanning, while the status field updated below
            // is MechanicalPositions.
            MessageManager.Send(new BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalPlanning));

            SystemContext.ServicesCache.MechanicalPositionsService = ServiceManager.GetService<IMechanicalPositionsService>(SystemContext);
            bool loaded = await TryLoadSectionAsync(SystemContext.ServicesCache.MechanicalPositionsService.LoadMechanicalPositions);

            if (CancellationRequested())
            {
                return;
            }

            if (loaded)
            {
                SystemContext.LoaderProgress.DetailedStatus.MechanicalPositions = SystemLoaderSectionStatus.Completed;
            }
            MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalPlanning));
        }

        private async void LoadMechanicalKeys()
        {
            if (CancellationRequested())
            {
                return;
            }

            MessageManager.Send(new BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalKeys));

            SystemContext.ServicesCache.MechanicalKeysService = ServiceManager.GetService<IMechanicalKeysService>(SystemContext);
            // Awaited directly rather than through TryLoadSectionAsync, so an exception from this
            // load leaves the method before the status is set or any end message is sent.
            await SystemContext.ServicesCache.MechanicalKeysService.LoadMechanicalKeys();

            if (CancellationRequested())
            {
                return;
            }

            SystemContext.LoaderProgress.DetailedStatus.MechanicalKeys = SystemLoaderSectionStatus.Completed;
            MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalKeys));
            // Besides the generic end message, a dedicated mechanical keys message follows, sent
            // only after the status is Completed.
            MessageManager.Send(new EndLoadMechanicalKeysSectionMessage(SystemContext));
        }
        
        /// <summary>
        /// The end message reports the MobileKeys section, not KeyGroups.
        /// </summary>
        private async void LoadKeyGroups()
        {
            if (CancellationRequested())
            {
                return;
            }

            MessageManager.Send(new BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.KeyGroups));
            SystemContext.ServicesCache.KeyGroupsService = ServiceManager.GetService<IKeyGroupsService>(SystemContext);
            bool loaded = await TryLoadSectionAsync(SystemContext.ServicesCache.KeyGroupsService.LoadKeyGroups);
            
            if (CancellationRequested())
            {
                return;
            }

            if (loaded)
            {
                SystemContext.LoaderProgress.DetailedStatus.KeyGroups = SystemLoaderSectionStatus.Completed;
            }
            MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MobileKeys));
        }

        /// <summary>
        /// Begins under MobileKeys but ends under MechanicalKeys, so listeners pairing begin and
        /// end messages by section see them as different sections.
        /// </summary>
        private async void LoadElectronicKeys()
        {
            if (CancellationRequested())
            {
                return;
            }

            MessageManager.Send(new BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MobileKeys));

            SystemContext.ServicesCache.ElectronicKeysService = ServiceManager.GetService<IElectronicKeysService>(SystemContext);
            bool loaded = await TryLoadSectionAsync(SystemContext.ServicesCache.ElectronicKeysService.LoadElectronicKeys);
            
            if (CancellationRequested())
            {
                return;
            }


            if (loaded)
            {
                SystemContext.LoaderProgress.DetailedStatus.ElectronicKeys = SystemLoaderSectionStatus.Completed;
            }
            MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalKeys));
        }

        /// <summary>
        /// Only the service is obtained here and nothing is awaited, so the section is marked
        /// Completed without loading data.
        /// </summary>
        private void LoadRemotePDs()
        {
            if (CancellationRequested())
            {
                return;
            }
            
            MessageManager.Send(new BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.RemotePDs));

            // Nothing here awaits, so the begin message, cache update and end message all happen
            // before this task returns; the second cancellation check only covers the time spent
            // on the service lookup.
            SystemContext.ServicesCache.RemotePDsService = ServiceManager.GetService<IRemotePDsService>(SystemContext);

            if (CancellationRequested())
            {
                return;
            }

            SystemContext.LoaderProgress.DetailedStatus.RemotePDs = SystemLoaderSectionStatus.Completed;
            MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.RemotePDs));
        }

        /// <summary>
        /// Follows the LoadMechanicalKeys pattern: the load is awaited directly, not through
        /// TryLoadSectionAsync.
        /// </summary>
        private async void LoadLocalPDs()
        {
            if (CancellationRequested())
            {
                return;
            }

            MessageManager.Send(new BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.LocalPDs));
            SystemContext.ServicesCache.LocalPDsService = ServiceManager.GetService<ILocalPDsService>(SystemContext);
            await SystemContext.ServicesCache.LocalPDsService.LoadLocalPDs();


            if (CancellationRequested())
            {
                return;
            }


            // Completed is only reached when the load returned normally and no cancellation was
            // requested meanwhile.
            SystemContext.LoaderProgress.DetailedStatus.LocalPDs = SystemLoaderSectionStatus.Completed;
            MessageManager.Send(new EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.LocalPDs));
        }
    }
}
