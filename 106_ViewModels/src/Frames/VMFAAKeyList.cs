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
        private readonly SubscriptionCache _subscriptions;
        private IAAKey _selectedAAKey;

        public VMFAAKeyList(IClassFactory classFactory)
        {
            var context = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
            var installation = context.Installation.CurrentInstallation;
            bool mayManageKeys = UserRightsUtils.CanPerformAction(UserRightItemType.Installations_ManageRKeys);

            List = new LoadOnDemandControllerAAKeys(classFactory) { IDInstallation = installation.ID };
            List.Initialize();

            IClassFactoryCommands commands = classFactory.Commands;
            CmdCreateAAKey = commands.ResolveCommand<CmdCreateAAKey>();
            CmdParamsCreateAAKey = new CmdParamsCreateAAKey { Installation = installation, KeyType = KeyType.Normal, KeyMode = KeyMode.AAKey, IsAuthorized = mayManageKeys };
            CmdParamsCreateRKey = new CmdParamsCreateAAKey { Installation = installation, KeyType = KeyType.Normal, KeyMode = KeyMode.RKey, IsAuthorized = mayManageKeys };
            CmdDeleteAAKey = commands.ResolveCommand<CmdDeleteAAKey>();
            CmdParamsDeleteAAKey = new CmdParamsDeleteAAKey { IsAuthorized = mayManageKeys };
            CmdShowChangeAAKeyPinCard = commands.ResolveCommand<CmdShowChangeAAKeyPinCard>();
            CmdShowPINPUKListReport = commands.ResolveCommand<CmdShowPINPUKListReport>();
            CmdParamsPINPUKListReport = new CmdParamsPINPUKListReport
            {
                CurrentIdInstallation = installation.ID,
                InstallationName = installation.Name,
                IsAuthorized = UserRightsUtils.CanPerformAction(UserRightItemType.OtherFunctions_ShowPinPuk)
            };

            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<AAKeyCreatedMessage>(m => Reload());
            _subscriptions.Subscribe<AAKeyDeletedMessage>(m => Reload());
            // Asked to read the list again, it reads the keys of the installation now current,
            // and creates them there.
            _subscriptions.Subscribe<RefreshAAKeyListMessage>(m =>
            {
                var current = context.Installation.CurrentInstallation;
                List.IDInstallation = CmdParamsPINPUKListReport.CurrentIdInstallation = current.ID;
                CmdParamsCreateAAKey.Installation = CmdParamsCreateRKey.Installation = current;
                CmdParamsPINPUKListReport.InstallationName = current.Name;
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

        private void Reload()
        {
            List.Reset();
            List.Initialize();
        }
    }
}
