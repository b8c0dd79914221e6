using System;

using Interfaces.Managers;
using Interfaces.DataContainers.SystemLoaders;
using Interfaces.Services;

using Types.DataContainers.SystemLoaders;
using Messages = MessagesManager.Messages;
using SystemMessages = MessagesManager.Messages.SystemLoader;
using SpecificMessages = MessagesManager.Messages.SystemLoader.SpecificSections;

namespace Managers.DataManager.DataContainers.SystemLoaders
{
	/// <summary>
	/// Loads a standard system
	/// </summary>
	public class CLIQSystemStandardSystemLoader : Base.SystemStandardSystemLoader
	{
		private IServiceManager _ServiceManager;
		/// <summary>
		/// Constructor
		/// </summary>
		public CLIQSystemStandardSystemLoader(IServiceManager serviceManager,
			IMessageManager messageManager,
			ISystemContext systemContext) : base(messageManager, systemContext)
		{
			_ServiceManager = serviceManager;
		}

		/// <summary>
		/// The service manager we use to get new services
		/// </summary>
		private IServiceManager ServiceManager => _ServiceManager;

		/// <summary>
		/// Sets up how to track progress
		/// </summary>
		private void SetupDetailProgress()
		{
			// Every loaded section is set to NotReady before any task is queued, so a section skipped by
			// cancellation still reads as not ready instead of keeping its NotRequired default.
			SystemContext.LoaderProgress.DetailedStatus.SystemInformation = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.SystemCounters = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.MechanicalPositions = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.MechanicalKeys = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.Cylinders = SystemLoaderSectionStatus.NotRequired;
			SystemContext.LoaderProgress.DetailedStatus.KeyGroups = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.ElectronicKeys = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.RemotePDs = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.LocalPDs = SystemLoaderSectionStatus.NotReady;
			// Cylinders and CKeys are not loaded by any task in this loader, so they are marked
			// NotRequired and do not hold back a full load.
			SystemContext.LoaderProgress.DetailedStatus.CKeys = SystemLoaderSectionStatus.NotRequired;
		}

		/// <summary>
		/// Prepare the tasks that the loader must perform
		/// </summary>
		public override void PrepareTasks()
		{
			// Progress has to be reset before the tasks are added, otherwise a task could mark a
			// section Ready and then be overwritten back to NotReady.
			SetupDetailProgress();

			// Tasks are added in dependency order: system information first, then counters,
			// mechanical data, key groups, electronic keys and programming devices.
			AddTask(LoadSystemInformation);
			AddTask(LoadSystemCounters);
			AddTask(LoadMechanicalPositions);
			AddTask(LoadMechanicalKeys);
			AddTask(LoadKeyGroups);
			AddTask(LoadElectronicKeys);
			AddTask(LoadRemotePDs);
			AddTask(LoadLocalPDs);

			//Setup a few of the services as well
			SystemContext.ServicesCache.KeyAccessesService = ServiceManager.GetService<IKeyAccessesService>(SystemContext);
		}

		/// <summary>
		/// Load system information
		/// </summary>
		private async void LoadSystemInformation()
		{
			// Cancellation is checked before the begin message, so a cancelled load sends no begin
			// message and leaves the section NotReady.
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemInformation));

			//Load the system
			SystemContext.ServicesCache.SystemService = ServiceManager.GetService<ISystemService>(SystemContext);
			// The method is async void, so the caller regains control at this await; a load that
			// throws ends the section unloaded, so the system still ends its load.
			try
			{
				await SystemContext.ServicesCache.SystemService.LoadSystemAsync();
			}
			catch (Exception)
			{
				MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemInformation));
				return;
			}

			// A second check after the await keeps a load cancelled mid-way from being reported as
			// Ready or sending its end message.
			if (CancellationRequested()) return;

			// The section is marked Ready before the end message is sent, so listeners to the end
			// message see it as loaded.
			SystemContext.LoaderProgress.DetailedStatus.SystemInformation = SystemLoaderSectionStatus.Ready;

			MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemInformation));
		}

		/// <summary>
		/// Load system counters
		/// </summary>
		private async void LoadSystemCounters()
		{
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemCounters));

			//Load the system
			SystemContext.ServicesCache.SystemCountersService = ServiceManager.GetService<ISystemCountersService>(SystemContext);
			bool loaded = await TryLoadSectionAsync(SystemContext.ServicesCache.SystemCountersService.LoadSystemCountersAsync);

			if (CancellationRequested()) return;

			if (loaded)
			{
				SystemContext.LoaderProgress.DetailedStatus.SystemCounters = SystemLoaderSectionStatus.Ready;
			}

			MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemCounters));
		}

		/// <summary>
		/// Load mechanical positions
		/// </summary>
		private async void LoadMechanicalPositions()
		{
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalPositions));

			//Load the system
			SystemContext.ServicesCache.MechanicalPositionsService = ServiceManager.GetService<IMechanicalPositionsService>(SystemContext);
			bool loaded = await TryLoadSectionAsync(SystemContext.ServicesCache.MechanicalPositionsService.LoadMechanicalPositions);

			if (CancellationRequested()) return;

			if (loaded)
			{
				SystemContext.LoaderProgress.DetailedStatus.MechanicalPositions = SystemLoaderSectionStatus.Ready;
			}

			MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalPositions));
		}

		/// <summary>
		/// Load mechanical keys
		/// </summary>
		private async void LoadMechanicalKeys()
		{
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalKeys));

			//Load the system
			SystemContext.ServicesCache.MechanicalKeysService = ServiceManager.GetService<IMechanicalKeysService>(SystemContext);
			await SystemContext.ServicesCache.MechanicalKeysService.LoadMechanicalKeys();

			if (CancellationRequested()) return;

			SystemContext.LoaderProgress.DetailedStatus.MechanicalKeys = SystemLoaderSectionStatus.Ready;

			MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.MechanicalKeys));

			// The mechanical keys section sends an extra specific message after the generic end
			// message, so listeners waiting only for mechanical keys do not have to filter the
			// generic section messages.
			MessageManager.Send(new SpecificMessages.EndLoadMechanicalKeysSectionMessage(SystemContext));
		}

		/// <summary>
		/// Load key groups
		/// </summary>
		private async void LoadKeyGroups()
		{
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.KeyGroups));

			//Load the system
			SystemContext.ServicesCache.KeyGroupsService = ServiceManager.GetService<IKeyGroupsService>(SystemContext);
			bool loaded = await TryLoadSectionAsync(SystemContext.ServicesCache.KeyGroupsService.LoadKeyGroups);

			if (CancellationRequested()) return;

			if (loaded)
			{
				SystemContext.LoaderProgress.DetailedStatus.KeyGroups = SystemLoaderSectionStatus.Ready;
			}

			MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.KeyGroups));
		}

		/// <summary>
		/// Load electronic keys
		/// </summary>
		private async void LoadElectronicKeys()
		{
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.ElectronicKeys));

			//Load the system
			SystemContext.ServicesCache.ElectronicKeysService = ServiceManager.GetService<IElectronicKeysService>(SystemContext);
			bool loaded = await TryLoadSectionAsync(SystemContext.ServicesCache.ElectronicKeysService.LoadElectronicKeys);

			if (CancellationRequested()) return;

			if (loaded)
			{
				SystemContext.LoaderProgress.DetailedStatus.ElectronicKeys = SystemLoaderSectionStatus.Ready;
			}

			MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.ElectronicKeys));
		}

		/// <summary>
		/// Load remote pds
		/// </summary>
		private void LoadRemotePDs()
		{
			// This section has no await. The service is only fetched from the service manager
			// here, and the section is marked Ready as soon as it is cached.
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.RemotePDs));

			//Load the system
			SystemContext.ServicesCache.RemotePDsService = ServiceManager.GetService<IRemotePDsService>(SystemContext);

			if (CancellationRequested()) return;

			SystemContext.LoaderProgress.DetailedStatus.RemotePDs = SystemLoaderSectionStatus.Ready;

			MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.RemotePDs));
		}

		/// <summary>
		/// Load local pds
		/// </summary>
		private async void LoadLocalPDs()
		{
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.LocalPDs));

			//Load the system
			SystemContext.ServicesCache.LocalPDsService = ServiceManager.GetService<ILocalPDsService>(SystemContext);
			await SystemContext.ServicesCache.LocalPDsService.LoadLocalPDs();

			if (CancellationRequested()) return;

			SystemContext.LoaderProgress.DetailedStatus.LocalPDs = SystemLoaderSectionStatus.Ready;

			MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.LocalPDs));
		}
	}
}
