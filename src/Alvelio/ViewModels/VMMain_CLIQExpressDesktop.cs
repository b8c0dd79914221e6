using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System;
using Commands.CmdParameters;
using Commands.CmdParameters.ContextOptions;
using Commands.FastButtons;
using Commands.GeneralOptionsMain;
using Commands.Systems;
using Commands;
using ContextOptionsService.UserAuthorization;
using ExceptionUtils;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.AdminTool;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.General;
using MessagesManager.Messages.Installations;
using MessagesManager.Messages.Main;
using MessagesManager.Messages.UserAuthentication;
using MessagesManager.Messages.ViewManager;
using Types.Views;
using ViewModels.Base;

namespace Alvelio.ViewModels
{
    /// <summary>
    /// View model of the main window; the window tells it whether it is maximized. Once a user
    /// signs in it lists the installations the user may work on, and the one chosen becomes the
    /// current installation of the application context, with its rights; then it builds the main
    /// menu, whose general options open their frame, again for each installation chosen. It
    /// shows the frame the frame manager made active, with that frame's top menu, fast buttons
    /// and context menu. A list that has loaded may be out of date once the time the
    /// installation gives to refresh overdue keys has passed: a desktop alert then offers to show
    /// it anew.
    /// </summary>
    public class VMMain_CLIQExpressDesktop : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly InstallationListUserAuthorizationFactory _installationListUserAuthorizationFactory;
        private readonly AdministrationMenuUserAuthorizationFactory _administrationMenuUserAuthorizationFactory;
        private readonly IGenericTimer _listTimer;
        private bool _maximized;
        private IInstallation _selectedInstallation;

        public VMMain_CLIQExpressDesktop(IClassFactory classFactory,
                                         InstallationListUserAuthorizationFactory installationListUserAuthorizationFactory,
                                         AdministrationMenuUserAuthorizationFactory administrationMenuUserAuthorizationFactory)
        {
            _classFactory = classFactory;
            _installationListUserAuthorizationFactory = installationListUserAuthorizationFactory;
            _administrationMenuUserAuthorizationFactory = administrationMenuUserAuthorizationFactory;

            SignInCommand = RelayCommand.CreateFrom(() => classFactory.Managers.ActionManager().UserAuthenticationActions.ShowLogin());
            RevokeSessionCommand = RelayCommand.CreateFrom(() => classFactory.Managers.MessageManager().Send(new OpenViewMessage(ViewType.RevokeSessionAskUserName)));
            IMessageManager messageManager = classFactory.Managers.MessageManager();
            messageManager.Subscribe<UserAuthenticatedMessage>(OnUserAuthenticated);
            messageManager.Subscribe<RefreshInstallationListMessage>(OnRefreshInstallationList);
            messageManager.Subscribe<InstallationCreatedMessage>(OnInstallationCreated);
            messageManager.Subscribe<GeneralMenuOptionChangedMessage>(OnGeneralMenuOptionChanged);
            messageManager.Subscribe<FrameChangedMessage>(OnFrameChanged);
            messageManager.Subscribe<RefreshSimpleTopMenuMessage>(OnRefreshSimpleTopMenu);
            messageManager.Subscribe<RefreshTimerListMessage>(OnRefreshTimerList);
            messageManager.Subscribe<StopTimerAlertMessage>(OnStopTimerAlert);
            messageManager.Subscribe<ShowDesktopAlertMessage>(OnShowDesktopAlert);
            _listTimer = classFactory.General.Misc.GenerateGenericTimer();
            CmdPrintActivationCodeReport = classFactory.Commands.ResolveCommand<TopMenuCmdPrintActivationCodeReport>();
            CmdFastButtonsGoHome = classFactory.Commands.ResolveCommand<CmdFastButtonsGoHome>();
        }

        private IApplicationContextService Context => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();

        public bool Maximized
        {
            get => _maximized;
            set
            {
                _maximized = value;
                Changed(nameof(Maximized));
            }
        }

        public RelayCommand SignInCommand { get; }

        public RelayCommand RevokeSessionCommand { get; }

        /// <summary>
        /// The installation of the user who signed in.
        /// </summary>
        public ObservableCollection<IInstallation> Installations { get; } = new ObservableCollection<IInstallation>();

        /// <summary>
        /// Every installation, for a user who holds the installation list right.
        /// </summary>
        public ObservableCollection<IInstallation> InstallationList { get; } = new ObservableCollection<IInstallation>();

        public bool IsAdministrationMenuAuthorized { get; private set; }

        public IInstallation SelectedInstallation
        {
            get => _selectedInstallation;
            set
            {
                _selectedInstallation = value;
                Changed(nameof(SelectedInstallation));
                if (value != null)
                    SetCurrentInstallation(value);
            }
        }

        /// <summary>
        /// A sign-in again (a session renewed) chooses, as the first one does, the installation
        /// the sign-in made current: the user's own.
        /// </summary>
        private void OnUserAuthenticated(UserAuthenticatedMessage message)
        {
            var own = Context.User.AuthenticatedUser.Installation;
            Installations.Clear();
            Installations.Add(own);
            InstallationList.Clear();
            if (_installationListUserAuthorizationFactory.IsCurrentUserAuthorized())
            {
                // The range (1-based, inclusive) answers the total with its first installation.
                var installations = _classFactory.Managers.ServiceManager().GetService<IInstallationService>();
                installations.GetInstallationsRange(1, installations.GetInstallationsRange(1, 1).TotalInstallations).Installations.ForEach(InstallationList.Add);
            }

            var current = Context.Installation.CurrentInstallation;
            SelectedInstallation = InstallationList.FirstOrDefault(i => i.ID == current?.ID) ?? own;
            BuildMainMenu();
        }

        /// <summary>
        /// Another installation chosen brings the user's rights there, which the main menu built at
        /// the sign-in follows.
        /// </summary>
        private void OnRefreshInstallationList(RefreshInstallationListMessage message)
        {
            if (MainMenu != null)
                BuildMainMenu();
        }

        /// <summary>
        /// An installation created is listed with the others, where the user lists them all.
        /// </summary>
        private void OnInstallationCreated(InstallationCreatedMessage message)
        {
            if (InstallationList.Count > 0)
                InstallationList.Add(message.Installation);
        }

        /// <summary>
        /// The user's options are kept for the installation and the user, as their save keys them.
        /// A choice whose rights could not be read is logged.
        /// </summary>
        private async void SetCurrentInstallation(IInstallation installation)
        {
            var chosen = _classFactory.Managers.ActionManager().InstallationActions.SetCurrentInstallation(installation);
            LoadUserOptions(installation.ID, Context.User.AuthenticatedUser.ID);
            try
            {
                await chosen;
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
            }
        }

        /// <summary>
        /// A load that fails leaves the options as they were, and is logged.
        /// </summary>
        private async void LoadUserOptions(int installationId, int userId)
        {
            try
            {
                await ServiceManager.GetService<ISetupOptionsService>().UserOptions.LoadUserSetupOptionsAsync(installationId, userId);
            }
            catch (Exception e)
            {
                GeneralExceptionUtilsFacade.LogException(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            IMessageManager messageManager = _classFactory.Managers.MessageManager();
            messageManager.Unsubscribe<UserAuthenticatedMessage>(OnUserAuthenticated);
            messageManager.Unsubscribe<RefreshInstallationListMessage>(OnRefreshInstallationList);
            messageManager.Unsubscribe<InstallationCreatedMessage>(OnInstallationCreated);
            messageManager.Unsubscribe<GeneralMenuOptionChangedMessage>(OnGeneralMenuOptionChanged);
            messageManager.Unsubscribe<FrameChangedMessage>(OnFrameChanged);
            messageManager.Unsubscribe<RefreshSimpleTopMenuMessage>(OnRefreshSimpleTopMenu);
            messageManager.Unsubscribe<RefreshTimerListMessage>(OnRefreshTimerList);
            messageManager.Unsubscribe<StopTimerAlertMessage>(OnStopTimerAlert);
            messageManager.Unsubscribe<ShowDesktopAlertMessage>(OnShowDesktopAlert);
        }

        public object Frame { get; private set; }

        public IContextOptionCollection MainMenu { get; private set; }

        public IContextOptionCollection TopMenu { get; private set; }

        public IContextOptionCollection FastButtons { get; private set; }

        public IContextOptionCollection ContextMenu { get; private set; }

        public TopMenuCmdPrintActivationCodeReport CmdPrintActivationCodeReport { get; }

        public CmdFastButtonsGoHome CmdFastButtonsGoHome { get; }

        public CmdParamsFastButtonsGoHome CmdParamsFastButtonsGoHome { get; private set; }

        private IServiceManager ServiceManager => _classFactory.Managers.ServiceManager();

        private void BuildMainMenu()
        {
            IsAdministrationMenuAuthorized = _administrationMenuUserAuthorizationFactory.IsCurrentUserAuthorized();
            Changed(nameof(IsAdministrationMenuAuthorized));
            IApplicationContextService context = ServiceManager.GetService<IApplicationContextService>();
            IMainTilesService tiles = ServiceManager.GetService<IMainTilesService>();
            tiles.CreateMainTile(_classFactory.Services.Customization.GenerateUIRestrictionCriteriaFromMainTilesCollection(context.Installation.ProgramType,
                context.User.AuthenticatedUser?.UserType ?? default, context.Systems.OpenedSystems.ActiveSystem?.System.SystemType ?? default));

            // The administration is offered to the user who holds its right, whose options that
            // ask for a right are authorized by it; revoking a session opens its view.
            IContextOption administration = tiles.GetMainTile().GetContextOption(CategoryContextOptionsType.AdministrationCategory);
            if (administration != null)
            {
                administration.IsVisible = IsAdministrationMenuAuthorized;
                tiles.SetMainTileCommandParameter(ContextOptionType.ShowSystemCYMENEXGenerator, new AuthorizableCmdParams { IsAuthorized = IsAdministrationMenuAuthorized });
                tiles.SetMainTileCommandParameter(ContextOptionType.AssignResellerToSystem, new AuthorizableCmdParams { IsAuthorized = IsAdministrationMenuAuthorized });
            }
            tiles.GetMainTile().GetContextOption(ContextOptionType.RevokeSession).SetCommand(RevokeSessionCommand);

            // Each general option is handed to the command that tells which option was chosen.
            ICommand general = _classFactory.Commands.ResolveCommand<CmdGeneralOptionSelection>();
            tiles.SetCommanGeneralOptions(general, null);
            foreach (IContextOption category in tiles.GetMainTile())
            {
                foreach (IContextOption tile in category.SubItems)
                {
                    if (tile.Command == general)
                    {
                        tile.CommandParameter = new CmdParamsGeneralOptionSelection(tile);
                    }
                }
            }
            MainMenu = tiles.GetMainTile();
            Changed(nameof(MainMenu));
        }

        /// <summary>
        /// The C key list and the programming device lists are the open system's, as the key and
        /// cylinder lists are: with no system open they are not shown.
        /// </summary>
        private void OnGeneralMenuOptionChanged(GeneralMenuOptionChangedMessage message)
        {
            FrameType frameType = FrameOf(message.ContextOption.ContextOptionType);
            if ((frameType == FrameType.KeyRegistry || frameType == FrameType.PDList || frameType == FrameType.RemoteProgrammingDeviceList)
                && Context.Systems.OpenedSystems.ActiveSystem == null)
            {
                return;
            }
            if (frameType != FrameType.None)
            {
                _classFactory.Managers.ActionManager().CustomizationActions.ShowFrame(frameType);
            }
        }

        private void OnFrameChanged(FrameChangedMessage message)
        {
            Frame = _classFactory.Managers.MainFrameManager().GetFrame(message.FrameType);
            Changed(nameof(Frame));
        }

        private void OnStopTimerAlert(StopTimerAlertMessage message)
        {
            _listTimer.Stop();
        }

        /// <summary>
        /// Comes once the frames have heard of the switch, so the active top menu is the new
        /// frame's; a frame that is no list has no fast buttons nor context menu.
        /// </summary>
        private void OnRefreshSimpleTopMenu(RefreshSimpleTopMenuMessage message)
        {
            TopMenu = ServiceManager.GetService<ISimpleTopMenuService>().GetActiveSimpleTopMenu();
            (ContextOptionsCollectionType fastButtons, ContextOptionsCollectionType contextMenu) = ListsOf(message.FrameType);
            FastButtons = fastButtons == ContextOptionsCollectionType.None ? null : ServiceManager.GetService<IFastButtonsService>().GetFastButtonsCollection(fastButtons, null);
            ContextMenu = contextMenu == ContextOptionsCollectionType.None ? null : ServiceManager.GetService<IContextMenuService>().CreateContextMenuCollection(contextMenu, null);
            CmdParamsFastButtonsGoHome = null;
            if (FastButtons != null)
            {
                SetFastButtonsCommands(FastButtons);
                CmdParamsFastButtonsGoHome = new CmdParamsFastButtonsGoHome(FastButtons[0]);
            }
            Changed(nameof(TopMenu));
            Changed(nameof(FastButtons));
            Changed(nameof(ContextMenu));
            Changed(nameof(CmdParamsFastButtonsGoHome));
        }

        /// <summary>
        /// A time of none starts no timer.
        /// </summary>
        private void OnRefreshTimerList(RefreshTimerListMessage message)
        {
            _listTimer.Stop();
            int minutes = ServiceManager.GetService<ISetupOptionsService>().InstallationOptions.HandOutIn.OverdueRefreshTime;
            if (minutes > 0)
            {
                _listTimer.Start(TimeSpan.FromMinutes(minutes), false, () => _classFactory.Managers.MessageManager().Send(new ShowDesktopAlertMessage()));
            }
        }

        /// <summary>
        /// The alert names the frame shown, and shows it anew when pressed.
        /// </summary>
        private void OnShowDesktopAlert(ShowDesktopAlertMessage message)
        {
            var alerts = _classFactory.General.Misc.GenerateDesktopAlertManager();
            alerts.ShowRefreshListAlert(RelayCommand.CreateFrom(_ => true, frameType =>
            {
                alerts.CloseRefreshListAlert();
                _classFactory.Managers.ActionManager().CustomizationActions.ShowFrame((FrameType)frameType);
            }), ServiceManager.GetService<IApplicationContextService>().AdminTool.ActiveFrame);
        }

        /// <summary>
        /// An option holding options of its own opens them among the fast buttons, and the back
        /// option among them closes them again.
        /// </summary>
        private void SetFastButtonsCommands(IContextOptionCollection options)
        {
            foreach (IContextOption option in options)
            {
                if (option.ContextOptionType == ContextOptionType.BackList)
                {
                    option.SetCommand(_classFactory.Commands.ResolveCommand<CmdFastButtonBackToParent>()).SetCommandParameter(new CmdParamsFastButtonBackToParent(option));
                }
                else if (option.Parent != null && option.SubItems.GetNumContextOptions() > 0)
                {
                    option.SetCommand(_classFactory.Commands.ResolveCommand<CmdFastButtonGoToChildCategory>()).SetCommandParameter(new CmdParamsGoToChildCategory(option));
                }
                SetFastButtonsCommands(option.SubItems);
            }
        }

        /// <summary>
        /// The key and cylinder lists, the lock chart and the administration's lists are opened
        /// by their own commands; an option that opens no frame gives None.
        /// </summary>
        private static FrameType FrameOf(ContextOptionType contextOptionType)
        {
            switch (contextOptionType)
            {
                case ContextOptionType.SystemList: return FrameType.SystemList;
                case ContextOptionType.CKeyList: return FrameType.KeyRegistry;
                case ContextOptionType.UserList: return FrameType.UserList;
                case ContextOptionType.ShowPDList: return FrameType.PDList;
                case ContextOptionType.Electronics_ShowElectronicProductCategory: return FrameType.ElectronicProductsList;
                case ContextOptionType.Firmware_ShowFirmwareList: return FrameType.FirmwareList;
                case ContextOptionType.ShowDownloadersList: return FrameType.DownloaderList;
                case ContextOptionType.ShowBootloadersList: return FrameType.BootloaderList;
                case ContextOptionType.Electronic_ShowMappingCategory: return FrameType.MappingList;
                case ContextOptionType.ShowRemotePD: return FrameType.RemoteProgrammingDeviceList;
                case ContextOptionType.Electronic_ShowAuditEventCategory: return FrameType.AuditTrailList;
                case ContextOptionType.AdminToolShowAAKeyList: return FrameType.AAKeyListFrame;
                case ContextOptionType.ShowComputerSettings: return FrameType.SetupOptions;
                case ContextOptionType.ShowProgrammingDeviceSetup: return FrameType.PersonalSettings;
                case ContextOptionType.Electronics_ShowAutomaticBackupCategory: return FrameType.AutomaticBackupSettings;
                default: return FrameType.None;
            }
        }

        /// <summary>
        /// The fast buttons and the context menu of a list frame, under the names their services
        /// build them by.
        /// </summary>
        private static (ContextOptionsCollectionType, ContextOptionsCollectionType) ListsOf(FrameType frameType)
        {
            switch (frameType)
            {
                case FrameType.SystemList: return (ContextOptionsCollectionType.SystemList, ContextOptionsCollectionType.SystemsList);
                case FrameType.KeyList: return (ContextOptionsCollectionType.KeyList, ContextOptionsCollectionType.KeyList);
                case FrameType.CylinderList:
                case FrameType.CylinderListMini:
                case FrameType.CylinderGroupsCombinedList: return (ContextOptionsCollectionType.CylinderList, ContextOptionsCollectionType.CylinderList);
                case FrameType.UserList: return (ContextOptionsCollectionType.UserList, ContextOptionsCollectionType.UserList);
                case FrameType.DownloaderList: return (ContextOptionsCollectionType.DownloaderList, ContextOptionsCollectionType.DownLoaderList);
                case FrameType.BootloaderList: return (ContextOptionsCollectionType.BootloaderList, ContextOptionsCollectionType.BootLoaderList);
                case FrameType.KeyRegistry: return (ContextOptionsCollectionType.CKeyList, ContextOptionsCollectionType.CKeyList);
                case FrameType.PDList: return (ContextOptionsCollectionType.PDList, ContextOptionsCollectionType.PrintingDeviceList);
                case FrameType.RemoteProgrammingDeviceList: return (ContextOptionsCollectionType.None, ContextOptionsCollectionType.RemotePDList);
                case FrameType.FirmwareList: return (ContextOptionsCollectionType.FirmwareList, ContextOptionsCollectionType.FirmwareList);
                case FrameType.AdminToolUserList: return (ContextOptionsCollectionType.AdminToolUserList, ContextOptionsCollectionType.AdminTool_UserList);
                case FrameType.InstallationList: return (ContextOptionsCollectionType.AdminToolInstallationList, ContextOptionsCollectionType.AdminTool_InstallationList);
                case FrameType.AdminToolDatabaseUpdateList: return (ContextOptionsCollectionType.AdminToolDatabaseUpdateList, ContextOptionsCollectionType.AdminTool_DatabaseUpdateList);
                case FrameType.AAKeyListFrame: return (ContextOptionsCollectionType.AAKeyList, ContextOptionsCollectionType.AAKeyList);
                case FrameType.ElectronicProductsList: return (ContextOptionsCollectionType.ElectronicProductList, ContextOptionsCollectionType.ElectronicProductLibrary);
                default: return (ContextOptionsCollectionType.None, ContextOptionsCollectionType.None);
            }
        }
    }
}
