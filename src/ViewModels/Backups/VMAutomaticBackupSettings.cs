using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Commands.CmdParameters.AutomaticBackupSettings;
using Commands.CmdParameters.Systems;
using Commands.Systems;
using ExceptionUtils;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Backups;
using Interfaces.Services.ConfigurationService;
using MessagesManager.Messages.Systems;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Backups
{
    /// <summary>
    /// The backups frame: the configuration's automatic backup times, each picked in the time card
    /// and, when changed, set through the backup actions; a backup of the open system now; the restore of a
    /// backup, from the choice of its CYMENEX; and the custom task that rebuilds the list of
    /// backups, with its state.
    /// </summary>
    public class VMAutomaticBackupSettings : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;

        public VMAutomaticBackupSettings(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            IServiceManager services = classFactory.Managers.ServiceManager();
            CmdParamsSelectStart = new CmdParamsSelectAutomaticBackupStartDateTime { ID = "AutomaticBackupStart" };
            CmdParamsSelectFinish = new CmdParamsSelectAutomaticBackupFinishDateTime { ID = "AutomaticBackupFinish" };
            ReadSettings(services.GetService<IConfigurationService>());
            CmdSelectStart = classFactory.Commands.ResolveRelayCommand(p => Settings != null && p is CmdParamsSelectAutomaticBackupStartDateTime, p => SelectStart((CmdParamsSelectAutomaticBackupStartDateTime)p));
            CmdSelectFinish = classFactory.Commands.ResolveRelayCommand(p => Settings != null && p is CmdParamsSelectAutomaticBackupFinishDateTime, p => SelectFinish((CmdParamsSelectAutomaticBackupFinishDateTime)p));
            CmdDoBackup = classFactory.Commands.ResolveCommand<CmdDoBackup>();
            CmdParamsDoBackup = new CmdParamsDoBackup { Data = services.GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem?.System };
            CmdShowRestoreBackupCYMENEXSelectionCard = classFactory.Commands.ResolveCommand<CmdShowRestoreBackupCYMENEXSelectionCard>();
            CmdRebuildBackupList = classFactory.Commands.ResolveRelayCommand(p => true, p => ShowRebuild(classFactory.Managers.ActionManager().CustomTasksActions.StartRebuildingBackupInfoListAsync));
            CmdGetRebuildBackupListState = classFactory.Commands.ResolveRelayCommand(p => true, p => ShowRebuild(classFactory.Managers.ActionManager().CustomTasksActions.GetRebuildingBackInfoListStateAsync));
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<StartBackupTimeChangedMessage>(OnStartBackupTimeChanged);
            _subscriptions.Subscribe<EndBackupTimeChangedMessage>(OnEndBackupTimeChanged);
            _subscriptions.Subscribe<ActiveSystemChangedMessage>(m => CmdParamsDoBackup.Data = m.SystemContext.System);
        }

        /// <summary>
        /// The configuration's automatic backup times; none while they could not be read.
        /// </summary>
        public IConfigurationDataAutomaticBackupSettings Settings { get; private set; }

        public ICommand CmdSelectStart { get; }

        public CmdParamsSelectAutomaticBackupStartDateTime CmdParamsSelectStart { get; }

        public ICommand CmdSelectFinish { get; }

        public CmdParamsSelectAutomaticBackupFinishDateTime CmdParamsSelectFinish { get; }

        public ICommand CmdDoBackup { get; }

        public CmdParamsDoBackup CmdParamsDoBackup { get; }

        public ICommand CmdShowRestoreBackupCYMENEXSelectionCard { get; }

        public ICommand CmdRebuildBackupList { get; }

        public ICommand CmdGetRebuildBackupListState { get; }

        public IRebuildBackupInfoList RebuildBackupList { get; private set; }

        /// <summary>
        /// A read the server refuses is shown, and the frame stays without the times.
        /// </summary>
        private void ReadSettings(IConfigurationService configuration)
        {
            try
            {
                Settings = configuration.ConfigurationData.AutomaticBackups;
                CmdParamsSelectStart.StartTimeSpan = Settings.StartAutomaticBackupsTime;
                CmdParamsSelectFinish.EndTimeSpan = Settings.EndAutomaticBackupsTime;
            }
            catch (Exception exception)
            {
                Settings = null;
                GeneralExceptionUtilsFacade.HandleGeneralExceptions(exception);
            }
        }

        private void SelectStart(CmdParamsSelectAutomaticBackupStartDateTime parameters)
        {
            DateTime picked = _classFactory.UI.GenerateDateTimePicker().ShowTimePicker(DateTime.Today + parameters.StartTimeSpan, parameters.ID);
            if (picked.TimeOfDay != parameters.StartTimeSpan)
            {
                _classFactory.Managers.ActionManager().BackupActions.ChangeStartBackupTime(picked.TimeOfDay, parameters.ID);
            }
        }

        private void SelectFinish(CmdParamsSelectAutomaticBackupFinishDateTime parameters)
        {
            DateTime picked = _classFactory.UI.GenerateDateTimePicker().ShowTimePicker(DateTime.Today + parameters.EndTimeSpan, parameters.ID);
            if (picked.TimeOfDay != parameters.EndTimeSpan)
            {
                _classFactory.Managers.ActionManager().BackupActions.ChangeFinishBackupTime(picked.TimeOfDay, parameters.ID);
            }
        }

        private void OnStartBackupTimeChanged(StartBackupTimeChangedMessage message)
        {
            if (message.ID == CmdParamsSelectStart.ID)
            {
                Settings.StartAutomaticBackupsTime = CmdParamsSelectStart.StartTimeSpan = message.Time;
                Changed(nameof(Settings));
            }
        }

        private void OnEndBackupTimeChanged(EndBackupTimeChangedMessage message)
        {
            if (message.ID == CmdParamsSelectFinish.ID)
            {
                Settings.EndAutomaticBackupsTime = CmdParamsSelectFinish.EndTimeSpan = message.Time;
                Changed(nameof(Settings));
            }
        }

        /// <summary>
        /// The task's state as the server tells it; a call it refuses is shown.
        /// </summary>
        private async void ShowRebuild(Func<Task<IRebuildBackupInfoList>> call)
        {
            try
            {
                RebuildBackupList = await call();
                Changed(nameof(RebuildBackupList));
            }
            catch (Exception exception)
            {
                GeneralExceptionUtilsFacade.HandleGeneralExceptions(exception);
            }
        }

        /// <summary>
        /// The message manager is the program's one: the frame stops listening when it goes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _subscriptions.UnsubscribeAll();
            base.Dispose(disposing);
        }
    }
}
