using Commands.AAKeyList;
using Commands.CmdParameters.AAKeyList;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Entities.General;
using Interfaces.Services.ApplicationContext;
using LoadOnDemandControllers;
using MessagesManager.Messages.AAKeyList;
using Types.Entities.General;
using Types.Services.Users.UserRights;
using UIModel;
using Utilities;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The AA key list frame: lists the AA keys of the current installation that its load-on-demand
    /// controller reads, and offers creating an AA or R key, deleting the selected one, changing
    /// a key's PIN and the PIN/PUK list report. Creating and deleting keys follow the user's right
    /// to manage the installation's keys; the report the right to show PINs and PUKs. The list is
    /// read again once a key is created or deleted.
    /// </summary>
    public class VMFAAKeyList : VMLanguage
    {
        private const int PageSize = 25;
        private readonly IApplicationContextService _context;
        private readonly SubscriptionCache _subscriptions;
        private IAAKey _selectedAAKey;

        public VMFAAKeyList(IClassFactory classFactory)
        {
            _context = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
            List = new LoadOnDemandControllerAAKeys(classFactory) { NumVisibleItems = PageSize };

            IClassFactoryCommands commands = classFactory.Commands;
            CmdCreateAAKey = commands.ResolveCommand<CmdCreateAAKey>();
            CmdParamsCreateAAKey = new CmdParamsCreateAAKey { KeyType = KeyType.Normal, KeyMode = KeyMode.AAKey };
            CmdParamsCreateRKey = new CmdParamsCreateAAKey { KeyType = KeyType.Normal, KeyMode = KeyMode.RKey };
            CmdDeleteAAKey = commands.ResolveCommand<CmdDeleteAAKey>();
            CmdParamsDeleteAAKey = new CmdParamsDeleteAAKey();
            CmdShowChangeAAKeyPinCard = commands.ResolveCommand<CmdShowChangeAAKeyPinCard>();
            CmdShowPINPUKListReport = commands.ResolveCommand<CmdShowPINPUKListReport>();
            CmdParamsPINPUKListReport = new CmdParamsPINPUKListReport();
            ReadInstallation();
            List.Initialize();

            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<AAKeyCreatedMessage>(m => Reload());
            _subscriptions.Subscribe<AAKeyDeletedMessage>(m => Reload());
            // Asked to read the list again, it reads the keys of the installation now current,
            // and creates them there, as the user's rights there allow.
            _subscriptions.Subscribe<RefreshAAKeyListMessage>(m =>
            {
                ReadInstallation();
                CmdDeleteAAKey.Refresh();
                Reload();
            });
        }

        public LoadOnDemandControllerAAKeys List { get; }

        public IAAKey SelectedAAKey
        {
            get => _selectedAAKey;
            set
            {
                _selectedAAKey = value;
                CmdParamsDeleteAAKey.AAKey = value;
                Changed(nameof(SelectedAAKey));
                CmdDeleteAAKey.Refresh();
            }
        }

        public CmdCreateAAKey CmdCreateAAKey { get; }

        public CmdParamsCreateAAKey CmdParamsCreateAAKey { get; }

        public CmdParamsCreateAAKey CmdParamsCreateRKey { get; }

        public CmdDeleteAAKey CmdDeleteAAKey { get; }

        public CmdParamsDeleteAAKey CmdParamsDeleteAAKey { get; }

        public CmdShowChangeAAKeyPinCard CmdShowChangeAAKeyPinCard { get; }

        public CmdShowPINPUKListReport CmdShowPINPUKListReport { get; }

        public CmdParamsPINPUKListReport CmdParamsPINPUKListReport { get; }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            List.Dispose();
            base.Dispose();
        }

        private void ReadInstallation()
        {
            var installation = _context.Installation.CurrentInstallation;
            bool mayManageKeys = UserRightsUtils.CanPerformAction(UserRightItemType.Installations_ManageRKeys);
            List.IDInstallation = CmdParamsPINPUKListReport.CurrentIdInstallation = installation.ID;
            CmdParamsPINPUKListReport.InstallationName = installation.Name;
            CmdParamsPINPUKListReport.IsAuthorized = UserRightsUtils.CanPerformAction(UserRightItemType.OtherFunctions_ShowPinPuk);
            CmdParamsCreateAAKey.Installation = CmdParamsCreateRKey.Installation = installation;
            CmdParamsCreateAAKey.IsAuthorized = CmdParamsCreateRKey.IsAuthorized = CmdParamsDeleteAAKey.IsAuthorized = mayManageKeys;
        }

        private void Reload()
        {
            List.Reset();
            List.Initialize();
        }
    }
}
