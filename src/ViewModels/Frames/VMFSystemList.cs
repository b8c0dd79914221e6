using System;
using Commands.CmdParameters;
using Commands.CmdParameters.Systems;
using Commands.Customers;
using Commands.SystemCYMENEXGenerator;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Systems;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.Installations;
using MessagesManager.Messages.SystemLoader;
using MessagesManager.Messages.Systems;
using OnlineSOs.Enumerations;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using UIModel;
using ViewModels.Base;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames
{
    /// <summary>
    /// The system search list: the systems of the installation, the card of the selected one
    /// beside them, the commands that open, create, publish or export a system, the full card of
    /// the selected system or of the active one, and the card of
    /// the generator of the installation's system numbers. A system
    /// created elsewhere makes the list read its page again.
    /// </summary>
    public class VMFSystemList : VMLanguage
    {
        private readonly IClassFactoryFrames _frames;
        private readonly SubscriptionCache _subscriptions;
        private readonly ListContextMenuCommands _contextMenu;
        private readonly IApplicationContextService _context;
        private readonly CmdChangeActiveSystem _cmdChangeActiveSystem;
        private readonly CmdParamsChangeActiveSystem _cmdParamsChangeActiveSystem = new CmdParamsChangeActiveSystem();

        public VMFSystemList(IClassFactory classFactory, ListViewModel<SystemSortingField> list, IArrangeableDataSource<ArrangementData<SystemSortingField>> systemsSource, ISystemsTransceiverDispatcher systemsDispatcher)
        {
            IClassFactoryCommands commands = classFactory.Commands;
            CmdOpenSystem = commands.ResolveCommand<CmdOpenSystem>();
            CmdShowNewSystemCard = commands.ResolveCommand<CmdShowNewSystemCard>();
            CmdOpenSystemWithMagneticCard = commands.ResolveCommand<CmdOpenSystemWithMagneticCard>();
            CmdShowSimpleSystemCard = commands.ResolveCommand<CmdShowSimpleSystemCard>();
            CmdExportSIQFile = commands.ResolveCommand<CmdExportSIQFile>();
            CmdUploadSystemToDCS = commands.ResolveCommand<CmdUploadSystemToDCS>();
            CmdShowSearchCustomer = commands.ResolveCommand<CmdShowSearchCustomer>();
            CmdShowSystemCard = commands.ResolveCommand<CmdShowSystemCard>();
            CmdShowCurrentSystemCard = commands.ResolveCommand<CmdShowCurrentSystemCard>();
            IApplicationContextService context = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
            // The generator of the installation's system numbers is an administration setting.
            CmdShowSystemCYMENEXGeneratorCard = commands.ResolveCommand<CmdShowSystemCYMENEXGeneratorCard>();

            // The list's context menu makes the selected system, once opened, the active one.
            _context = context;
            _cmdChangeActiveSystem = commands.ResolveCommand<CmdChangeActiveSystem>();
            _contextMenu = new ListContextMenuCommands(classFactory, FrameType.SystemList).Offer(ContextOptionType.SetAsActive, _cmdChangeActiveSystem, _cmdParamsChangeActiveSystem);

            _frames = classFactory.Frames;
            SystemCard = _frames.Generate(FrameType.SystemCardIR);

            List = list;
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<SystemCreatedMessage>(m => List.Refresh());
            _subscriptions.Subscribe<SystemUpdatedMessage>(m => List.Refresh());
            _subscriptions.Subscribe<ActiveSystemChangedMessage>(m => RefreshChangeActiveSystem());
            _subscriptions.Subscribe<SystemClosedMessage>(m => RefreshChangeActiveSystem());
            // Another installation chosen: its systems are listed, and created, with the rights
            // read there.
            ReadInstallation();
            _subscriptions.Subscribe<RefreshInstallationListMessage>(m =>
            {
                ReadInstallation();
                List.Refresh();
            });
            List.DataSource.SelectedItemChanged += OnSelectedItemChanged;
            OnSelectedItemChanged(this, EventArgs.Empty);
        }

        public ListViewModel<SystemSortingField> List { get; }

        /// <summary>
        /// The card of the selected system, shown beside the list.
        /// </summary>
        public object SystemCard { get; }

        public ISystem SelectedSystem => (List.DataSource.SelectedItem as SystemListItemViewModel)?.System;

        public CmdOpenSystem CmdOpenSystem { get; }

        public CmdParamsOpenSystem CmdParamsOpenSystem { get; } = new CmdParamsOpenSystem { CurrentFrameType = FrameType.System_SearchSystem };

        public CmdShowNewSystemCard CmdShowNewSystemCard { get; }

        public CmdParamsShowNewSystemCard CmdParamsShowNewSystemCard { get; } = new CmdParamsShowNewSystemCard { Mode = UIBehaviour.Add };

        public CmdOpenSystemWithMagneticCard CmdOpenSystemWithMagneticCard { get; }

        /// <summary>
        /// Opening a system by ID card is offered where the installation's rights allow it.
        /// </summary>
        public bool OffersOpeningWithIDCard { get; private set; }

        public CmdShowSimpleSystemCard CmdShowSimpleSystemCard { get; }

        public CmdExportSIQFile CmdExportSIQFile { get; }

        public CmdParamsExportSIQFile CmdParamsExportSIQFile { get; } = new CmdParamsExportSIQFile();

        public CmdUploadSystemToDCS CmdUploadSystemToDCS { get; }

        public CmdParamsUploadSystemToDCS CmdParamsUploadSystemToDCS { get; } = new CmdParamsUploadSystemToDCS();

        public CmdShowSearchCustomer CmdShowSearchCustomer { get; }

        public CmdShowSystemCard CmdShowSystemCard { get; }

        public CmdParamsShowSystemCard CmdParamsShowSystemCard { get; } = new CmdParamsShowSystemCard { Mode = UIBehaviour.UpdateExistingItem, WindowTitle = string.Empty };

        public CmdShowCurrentSystemCard CmdShowCurrentSystemCard { get; }

        public CmdShowSystemCYMENEXGeneratorCard CmdShowSystemCYMENEXGeneratorCard { get; }

        public AuthorizableCmdParams CmdParamsShowSystemCYMENEXGeneratorCard { get; } = new AuthorizableCmdParams();

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            _contextMenu.Dispose();
            List.DataSource.SelectedItemChanged -= OnSelectedItemChanged;
            List.Dispose();
            _frames.RemoveViewModel(SystemCard);
            base.Dispose();
        }

        /// <summary>
        /// The commands work on the selected system, and its card shows it.
        /// </summary>
        private void OnSelectedItemChanged(object sender, EventArgs e)
        {
            ISystem system = SelectedSystem;
            CmdParamsOpenSystem.SelectedSystem = system;
            CmdParamsExportSIQFile.System = system;
            CmdParamsUploadSystemToDCS.SelectedSystem = system;
            CmdParamsShowSystemCard.System = system;
            CmdShowSimpleSystemCard.Execute(new CmdParamsShowSimpleSystemCard { System = system, Mode = UIBehaviour.Edit });
            RefreshChangeActiveSystem();
            Changed(nameof(SelectedSystem));
        }

        private void ReadInstallation()
        {
            CmdParamsShowNewSystemCard.Installation = _context.Installation.CurrentInstallation;
            OffersOpeningWithIDCard = _context.Installation.CurrentInstallationRights?.AllowOpeningSystemWithIDCard == true;
            CmdParamsShowSystemCYMENEXGeneratorCard.IsAuthorized = _context.User.UserRights.HasRight(UserRightItemType.Installations);
            Changed(nameof(OffersOpeningWithIDCard));
        }

        private void RefreshChangeActiveSystem()
        {
            ISystem system = SelectedSystem;
            var opened = _context.Systems.OpenedSystems;
            _cmdParamsChangeActiveSystem.SystemContext = system != null && opened.IsSystemOpened(system.ID) ? opened.GetSystemContextByIDSystem(system.ID) : null;
            _cmdChangeActiveSystem.Refresh();
        }
    }
}
