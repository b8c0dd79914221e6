using Commands.AdminTool;
using Commands.CmdParameters;
using Commands.CmdParameters.AdminTool;
using Commands.Installations;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using LoadOnDemandControllers;
using MessagesManager.Messages.AdminTool;
using MessagesManager.Messages.Installations;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The installation list frame: lists the installations its load-on-demand controller reads,
    /// opens the card of the one selected or of a new one, reads the list again when asked to or
    /// when an installation is created, and opens the assignment of systems to another reseller.
    /// </summary>
    public class VMFInstallationList : VMLanguage
    {
        private readonly SubscriptionCache _subscriptions;
        private readonly ListContextMenuCommands _contextMenu;
        private IInstallation _selectedInstallation;

        public VMFInstallationList(IClassFactory classFactory)
        {
            List = new LoadOnDemandControllerInstallations(classFactory);
            List.Initialize();
            CmdShowInstallationCard = classFactory.Commands.ResolveCommand<CmdShowInstallationCard>();
            // The list's context menu shows the selected installation's detail in its card.
            _contextMenu = new ListContextMenuCommands(classFactory, FrameType.InstallationList).Offer(ContextOptionType.Detail, CmdShowInstallationCard, CmdParamsShowInstallationCard);
            CmdShowNewInstallationCard = classFactory.Commands.ResolveRelayCommand(parameter => true, parameter => classFactory.Managers.ActionManager().InstallationActions.ShowNewInstallationCard());
            CmdRefreshInstallationList = classFactory.Commands.ResolveCommand<CmdRefreshInstallationList>();
            CmdAssignResellerToSystems = classFactory.Commands.ResolveCommand<CmdAssignResellerToSystems>();
            var user = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().User;
            CmdParamsAssignResellerToSystems = new AuthorizableCmdParams { IsAuthorized = user.UserRights.HasRight(UserRightItemType.Installations) };
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            // Read again, the list takes the user's rights as they now stand (another installation
            // chosen brings the user's rights there).
            _subscriptions.Subscribe<RefreshInstallationListMessage>(message =>
            {
                CmdParamsAssignResellerToSystems.IsAuthorized = user.UserRights.HasRight(UserRightItemType.Installations);
                Reload();
            });
            _subscriptions.Subscribe<InstallationCreatedMessage>(message => Reload());
        }

        private void Reload()
        {
            List.Reset();
            List.Initialize();
        }

        public LoadOnDemandControllerInstallations List { get; }

        public CmdShowInstallationCard CmdShowInstallationCard { get; }

        public CmdParamsShowInstallationCard CmdParamsShowInstallationCard { get; } = new CmdParamsShowInstallationCard(null, UIBehaviour.Update);

        /// <summary>
        /// Shows the card of a new installation.
        /// </summary>
        public IRelayCommand CmdShowNewInstallationCard { get; }

        public CmdRefreshInstallationList CmdRefreshInstallationList { get; }

        /// <summary>
        /// Opens the frame that moves systems from one reseller to another.
        /// </summary>
        public CmdAssignResellerToSystems CmdAssignResellerToSystems { get; }

        public AuthorizableCmdParams CmdParamsAssignResellerToSystems { get; }

        public IInstallation SelectedInstallation
        {
            get => _selectedInstallation;
            set
            {
                _selectedInstallation = value;
                CmdParamsShowInstallationCard.Installation = value;
                Changed(nameof(SelectedInstallation));
            }
        }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            _contextMenu.Dispose();
            List.Dispose();
            base.Dispose();
        }
    }
}
