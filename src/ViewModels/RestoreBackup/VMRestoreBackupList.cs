using System.Windows.Input;
using Commands.CmdParameters.Systems;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using LoadOnDemandControllers;
using Messages.Systems;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.Systems;
using Types.Views;
using UIModel;
using ViewModels.Base;

namespace ViewModels.RestoreBackup
{
    /// <summary>
    /// The backups of the CYMENEX its opener asked for, read page by page; the one selected is
    /// restored into the current installation. Cancelling the restore of the CYMENEX closes the
    /// list.
    /// </summary>
    public class VMRestoreBackupList : VMLanguage
    {
        private const int PageSize = 25;
        private readonly IMessageManager _messageManager;
        private readonly SubscriptionCache _subscriptions;
        private IBackupInformation _selectedBackup;

        public VMRestoreBackupList(IClassFactory classFactory, IParameterManager parameterManager)
        {
            string cymenex = parameterManager.GetParameter<ShowRestoreBackupListParameter>().CYMENEX;
            _messageManager = classFactory.Managers.MessageManager();
            CmdRestoreBackup = classFactory.Commands.ResolveCommand<CmdRestoreBackup>();
            CmdParamsRestoreBackup = new CmdParamsRestoreBackup
            {
                TargetIDInstallation = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallation?.ID ?? 0
            };
            CmdCancelRestoreSystemBackup = classFactory.Commands.ResolveCommand<CmdCancelRestoreSystemBackup>();
            CmdParamsCancelRestoreSystemBackup = new CmdParamsCancelRestoreSystemBackup { CYMENEX = cymenex };
            _subscriptions = new SubscriptionCache(_messageManager);
            _subscriptions.Subscribe<CancelRestoreSystemBackupMessage>(OnCancelRestoreSystemBackup);
            List = new LoadOnDemandControllerBackupInformationList(classFactory, cymenex) { NumVisibleItems = PageSize };
            List.Initialize();
        }

        public LoadOnDemandControllerBackupInformationList List { get; }

        public IBackupInformation SelectedBackup
        {
            get => _selectedBackup;
            set
            {
                _selectedBackup = value;
                CmdParamsRestoreBackup.Data = value;
                Changed(nameof(SelectedBackup));
            }
        }

        public ICommand CmdRestoreBackup { get; }

        public CmdParamsRestoreBackup CmdParamsRestoreBackup { get; }

        public ICommand CmdCancelRestoreSystemBackup { get; }

        public CmdParamsCancelRestoreSystemBackup CmdParamsCancelRestoreSystemBackup { get; }

        private void OnCancelRestoreSystemBackup(CancelRestoreSystemBackupMessage message)
        {
            if (message.CYMENEX == CmdParamsCancelRestoreSystemBackup.CYMENEX)
            {
                _messageManager.Send(new CloseViewMessage(ViewType.BackupRestore));
            }
        }

        /// <summary>
        /// The message manager is the program's one: the list stops listening when it closes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _subscriptions.UnsubscribeAll();
            List.Dispose();
            base.Dispose(disposing);
        }
    }
}
