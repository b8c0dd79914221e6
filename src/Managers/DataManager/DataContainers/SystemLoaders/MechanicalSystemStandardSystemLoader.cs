using System;

using Interfaces.Managers;
using Interfaces.DataContainers;
using Interfaces.DataContainers.SystemLoaders;
using Interfaces.Services;

using Types.DataContainers.SystemLoaders;

using SystemMessages = MessagesManager.Messages.SystemLoader;
using SpecificMessages = MessagesManager.Messages.SystemLoader.SpecificSections;

namespace Managers.DataManager.DataContainers.SystemLoaders
{
	/// <summary>
	/// Loads a standard system
	/// </summary>
	public class MechanicalSystemStandardSystemLoader : Base.SystemStandardSystemLoader
	{
		/// <summary>
		/// The service manager is kept so that each load step can fetch its service when it runs,
		/// instead of fetching them all in the constructor.
		/// </summary>
		private IServiceManager _ServiceManager;
		/// <summary>
		/// Constructor
		/// </summary>
		public MechanicalSystemStandardSystemLoader(IServiceManager serviceManager,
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
			// A mechanical system loads only four sections; cylinders are not loaded here. Key groups,
			// electronic keys, programming devices and CKeys keep their NotRequired default and count as ready.
			SystemContext.LoaderProgress.DetailedStatus.SystemInformation = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.SystemCounters = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.MechanicalPositions = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.MechanicalKeys = SystemLoaderSectionStatus.NotReady;
			SystemContext.LoaderProgress.DetailedStatus.Cylinders = SystemLoaderSectionStatus.NotRequired;
		}

		/// <summary>
		/// Prepare the tasks that the loader must perform
		/// </summary>
		public override void PrepareTasks()
		{
			// The reset comes before the tasks are queued, so no Ready status written by a task is
			// overwritten.
			SetupDetailProgress();

			// There are only four tasks here, in the order system information, counters,
			// positions, keys. Cylinders is set NotRequired since this loader does not load it.
			AddTask(LoadSystemInformation);
			AddTask(LoadSystemCounters);
			AddTask(LoadMechanicalPositions);
			AddTask(LoadMechanicalKeys);

			//Setup a few of the services as well
			SystemContext.ServicesCache.KeyAccessesService = ServiceManager.GetService<IKeyAccessesService>(SystemContext);
		}

		/// <summary>
		/// Load system information
		/// </summary>
		private async void LoadSystemInformation()
		{
			// Cancellation stops the step before the begin message, so no section is announced and
			// then left unfinished.
			if (CancellationRequested()) return;

			MessageManager.Send(new SystemMessages.BeginLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemInformation));

			//Load the system
			SystemContext.ServicesCache.SystemService = ServiceManager.GetService<ISystemService>(SystemContext);
			try
			{
				await SystemContext.ServicesCache.SystemService.LoadSystemAsync();
			}
			catch (Exception)
			{
				MessageManager.Send(new SystemMessages.EndLoadSystemSectionMessage(SystemContext, SystemLoaderSystemSection.SystemInformation));
				return;
			}

			// The await in this async void method returns control to the caller early, and this
			// check after it stops a cancelled load from reporting Ready.
			if (CancellationRequested()) return;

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
			await SystemContext.ServicesCache.SystemCountersService.LoadSystemCountersAsync();

			if (CancellationRequested()) return;

			SystemContext.LoaderProgress.DetailedStatus.SystemCounters = SystemLoaderSectionStatus.Ready;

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

			// The specific mechanical keys message is sent last, after the status is Ready and the
			// generic end message has gone out.
			MessageManager.Send(new SpecificMessages.EndLoadMechanicalKeysSectionMessage(SystemContext));
		}
	}
}
