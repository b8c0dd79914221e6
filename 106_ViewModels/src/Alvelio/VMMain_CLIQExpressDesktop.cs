using System;
using System.Windows.Input;
using Commands;
using Commands.CmdParameters.ContextOptions;
using Commands.FastButtons;
using Commands.GeneralOptionsMain;
using Commands.Systems;
using ContextOptionsService.UserAuthorization;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.General;
using MessagesManager.Messages.Main;
using MessagesManager.Messages.UserAuthentication;
using Types.Views;
using ViewModels.Base;

namespace Alvelio.ViewModels
{
    /// <summary>
    /// View model of the main window; the window tells it whether it is maximized. It shows the
    /// frame the frame manager made active, with that frame's top menu, fast buttons and context
    /// menu, and once a user has signed in, the main menu, whose general options open their frame.
    /// A list that has loaded may be out of date once the time the installation gives to refresh
    /// overdue keys has passed: a desktop alert then offers to show it anew.
    /// </summary>
    public class VMMain_CLIQExpressDesktop : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly InstallationListUserAuthorizationFactory _installationListUserAuthorizationFactory;
        private readonly AdministrationMenuUserAuthorizationFactory _administrationMenuUserAuthorizationFactory;
        private readonly IGenericTimer _listTimer;
        private bool _maximized;

        public VMMain_CLIQExpressDesktop(IClassFactory classFactory,
                                         InstallationListUserAuthorizationFactory installationListUserAuthorizationFactory,
                                         AdministrationMenuUserAuthorizationFactory administrationMenuUserAuthorizationFactory)
        {
            _classFactory = classFactory;
            _installationListUserAuthorizationFactory = installationListUserAuthorizationFactory;
            _administrationMenuUserAuthorizationFactory = administrationMenuUserAuthorizationFactory;

            IMessageManager messageManager = classFactory.Managers.MessageManager();
            messageManager.Subscribe<UserAuthenticatedMessage>(OnUserAuthenticated);
            messageManager.Subscribe<GeneralMenuOptionChangedMessage>(OnGeneralMenuOptionChanged);
            messageManager.Subscribe<FrameChangedMessage>(OnFrameChanged);
            messageManager.Subscribe<RefreshSimpleTopMenuMessage>(OnRefreshSimpleTopMenu);
            messageManager.Subscribe<RefreshTimerListMessage>(OnRefreshTimerList);
            messageManager.Subscribe<StopTimerAlertMessage>(message => _listTimer.Stop());
            messageManager.Subscribe<ShowDesktopAlertMessage>(OnShowDesktopAlert);
            _listTimer = classFactory.General.Misc.GenerateGenericTimer();
            CmdPrintActivationCodeReport = classFactory.Commands.ResolveCommand<TopMenuCmdPrintActivationCodeReport>();
            CmdFastButtonsGoHome = classFactory.Commands.ResolveCommand<CmdFastButtonsGoHome>();
        }

        public bool Maximized
        {
            get => _maximized;
            set
            {
                _maximized = value;
                Changed(nameof(Maximized));
            }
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

        private void OnUserAuthenticated(UserAuthenticatedMessage message)
        {
            IApplicationContextService context = ServiceManager.GetService<IApplicationContextService>();
            IMainTilesService tiles = ServiceManager.GetService<IMainTilesService>();
            tiles.CreateMainTile(_classFactory.Services.Customization.GenerateUIRestrictionCriteriaFromMainTilesCollection(context.Installation.ProgramType,
                context.User.AuthenticatedUser?.UserType ?? default, context.Systems.OpenedSystems.ActiveSystem?.System.SystemType ?? default));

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

        private void OnGeneralMenuOptionChanged(GeneralMenuOptionChangedMessage message)
        {
            FrameType frameType = FrameOf(message.ContextOption.ContextOptionType);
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
        /// The key and cylinder lists are opened by their own commands, which choose the frame
        /// for the system open; an option that opens no frame gives None.
        /// </summary>
        private static FrameType FrameOf(ContextOptionType contextOptionType)
        {
            switch (contextOptionType)
            {
                case ContextOptionType.SystemList: return FrameType.SystemList;
                case ContextOptionType.ShowLockChart: return FrameType.Lockchart;
                case ContextOptionType.CKeyList: return FrameType.KeyRegistry;
                case ContextOptionType.UserList: return FrameType.UserList;
                case ContextOptionType.Electronics_ShowElectronicProductCategory: return FrameType.ElectronicProductsList;
                case ContextOptionType.Firmware_ShowFirmwareList: return FrameType.FirmwareList;
                case ContextOptionType.ShowDownloadersList: return FrameType.DownloaderList;
                case ContextOptionType.ShowBootloadersList: return FrameType.BootloaderList;
                case ContextOptionType.Electronic_ShowMappingCategory: return FrameType.MappingList;
                case ContextOptionType.ShowRemotePD: return FrameType.RemoteProgrammingDeviceList;
                case ContextOptionType.Electronic_ShowAuditEventCategory: return FrameType.AuditTrailList;
                case ContextOptionType.AdminToolShowInstallationList: return FrameType.InstallationList;
                case ContextOptionType.AdminToolShowUserList: return FrameType.AdminToolUserList;
                case ContextOptionType.AdminToolShowDatabaseUpdateList: return FrameType.AdminToolDatabaseUpdateList;
                case ContextOptionType.AdminToolShowAAKeyList: return FrameType.AAKeyListFrame;
                case ContextOptionType.ShowComputerSettings: return FrameType.SetupOptions;
                case ContextOptionType.ComputerSettings: return FrameType.ComputerSetup;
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
                case FrameType.CylinderListMini: return (ContextOptionsCollectionType.CylinderList, ContextOptionsCollectionType.CylinderList);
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
