using Commands.CmdParameters.Lists.UserList;
using Commands.CmdParameters.UserList;
using Commands.UserList;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Entities.Installation;
using Interfaces.Services.ApplicationContext;
using LoadOnDemandControllers;
using MessagesManager.Messages.Systems;
using MessagesManager.Messages.Users;
using Types.Entities.Users;
using Types.General;
using Types.Views;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The user list frame: lists the users its load-on-demand controller reads, shows the card of
    /// the one selected (or of a new one, also from the list's context menu) beside the list,
    /// deletes the one selected, and follows the users created, changed and deleted.
    /// </summary>
    public class VMFUserList : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;
        private readonly ListContextMenuCommands _contextMenu;
        private IUser _selectedUser;
        private object _frame;

        public VMFUserList(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            // The users are those of the installation the user works in.
            var context = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
            List = new LoadOnDemandControllerUsers(classFactory) { IDInstallation = context.Installation.CurrentInstallation.ID };
            List.Initialize();
            CmdShowUserCard = classFactory.Commands.ResolveCommand<CmdShowUserCard>();
            CmdDeleteUser = classFactory.Commands.ResolveCommand<CmdDeleteUser>();
            CmdShowNewUserCard = classFactory.Commands.ResolveRelayCommand(parameter => true, parameter =>
            {
                IUser user = classFactory.Entities.GenerateEntity<IUser>();
                user.Ref_IDInstallation = List.IDInstallation;
                user.UserType = UserType.User;
                CmdShowUserCard.Execute(new CmdParamsShowUserCard(user, UIBehaviour.Add, FrameType.UserCard));
            });
            _contextMenu = new ListContextMenuCommands(classFactory, FrameType.UserList).Offer(ContextOptionType.New, CmdShowNewUserCard);
            CmdRefreshUserList = classFactory.Commands.ResolveCommand<CmdRefreshUserList>();
            CmdParamsRefreshUserList = new CmdParamsRefreshUserList { CurrentIdInstallation = List.IDInstallation };
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            // The list reads the installation it is asked to, as another one becomes current.
            _subscriptions.Subscribe<RefreshUserListMessage>(message =>
            {
                List.IDInstallation = CmdParamsRefreshUserList.CurrentIdInstallation = message.IDInstallation;
                Reload();
            });
            _subscriptions.Subscribe<UserCreatedMessage>(message => Reload());
            _subscriptions.Subscribe<UserUpdatedMessage>(message => List.UpdateRecord(message.User));
            _subscriptions.Subscribe<UserDeletedMessage>(message => List.RemoveItem(message.User));
        }

        public LoadOnDemandControllerUsers List { get; }

        /// <summary>
        /// The card beside the list, built when the view first shows it.
        /// </summary>
        public object Frame => _frame ?? (_frame = _classFactory.Frames.Generate(FrameType.UserCard));

        public CmdShowUserCard CmdShowUserCard { get; }

        public CmdParamsShowUserCard CmdParamsShowUserCard { get; } = new CmdParamsShowUserCard(null, UIBehaviour.Update, FrameType.UserCard);

        /// <summary>
        /// Shows the card of a new user of the installation.
        /// </summary>
        public IRelayCommand CmdShowNewUserCard { get; }

        public CmdDeleteUser CmdDeleteUser { get; }

        public CmdParamsDeleteUser CmdParamsDeleteUser { get; } = new CmdParamsDeleteUser();

        public CmdRefreshUserList CmdRefreshUserList { get; }

        public CmdParamsRefreshUserList CmdParamsRefreshUserList { get; }

        public IUser SelectedUser
        {
            get => _selectedUser;
            set
            {
                _selectedUser = value;
                CmdParamsShowUserCard.User = value;
                CmdParamsDeleteUser.User = value;
                Changed(nameof(SelectedUser));
            }
        }

        private void Reload()
        {
            List.Reset();
            List.Initialize();
        }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            _contextMenu.Dispose();
            if (_frame != null)
            {
                _classFactory.Frames.RemoveViewModel(_frame);
            }

            List.Dispose();
            base.Dispose();
        }
    }
}
