using System.Collections.ObjectModel;
using System.Windows.Input;
using Commands.AdminTool;
using Commands.CmdParameters;
using Commands.CmdParameters.ElectronicProducts;
using Commands.CmdParameters.SetupOptions;
using Commands.ElectronicProducts;
using Commands.SetupOptions;
using Commands.TimeZone;
using ContextOptionsService.UserAuthorization;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.SetupOptions;
using Interfaces.Services.SetupOptions.SubParts;
using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts;
using Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts;
using MessagesManager.Messages.LanguageSelector;
using MessagesManager.Messages.TimeZone;
using MessagesManager.Messages.ViewManager;
using Types.General;
using Types.SetupOptions;
using Types.Views;
using UIModel;
using UIModel.Replies;
using ViewModels.Base;

namespace ViewModels.SetupOptions
{
    /// <summary>
    /// View model of the setup options, shown as a window or as a frame: the installation's, the
    /// user's and this computer's options as the setup options service holds them, saved all
    /// together; from here the computer's time zone is picked, the programming device set up, the
    /// language chosen and the e-mail server and DCS settings opened.
    /// </summary>
    public class VMSetupOptions : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly ITimeZoneService _timeZoneService;
        private readonly SubscriptionCache _subscriptions;

        public VMSetupOptions(IClassFactory classFactory, ITimeZoneService timeZoneService)
        {
            _classFactory = classFactory;
            _timeZoneService = timeZoneService;
            IServiceManager services = classFactory.Managers.ServiceManager();
            ISetupOptionsService options = services.GetService<ISetupOptionsService>();
            IComputerSetupOptions computer = options.ComputerOptions;

            // Installation options no service operation has loaded are not offered for saving.
            CmdParamsSaveSetupOptionsAndClose = new CmdParamsSaveSetupOptionsAndClose
            {
                InstallationSetupData = options.InstallationOptions.IsDataLoaded ? options.InstallationOptions.GetCombinedOptions() : null,
                UserSetupData = new UserSetupOptionsCombinedData { LockchartFlipped = options.UserOptions.Lockchart.LockchartFlipped },
                ComputerSetupData = new ComputerSetupOptionsCombinedData
                {
                    LocalPDPort = computer.LocalPD.Port,
                    LocalPDPortSpeed = computer.LocalPD.PortSpeed,
                    ComputerTimeZone = computer.GeneralSettings.HomeTimeZone
                },
                Mode = SetupOptionsUpdateMode.All,
                BehaviourMode = UIBehaviour.Edit
            };
            CmdSaveSetupOptionsAndClose = classFactory.Commands.ResolveCommand<CmdSaveSetupOptionsAndClose>();
            CmdSelectTimeZone = classFactory.Commands.ResolveCommand<CmdSelectTimeZone>();
            CmdShowPDSetup = classFactory.Commands.ResolveCommand<CmdShowPDSetup>();
            CmdParamsShowPDSetup = new CmdParamsShowPDSetup { Mode = UIBehaviour.Edit };
            CmdShowEmailServerConfiguration = classFactory.Commands.ResolveCommand<CmdShowEmailServerConfiguration>();
            // The e-mail server card is an option of the administration (the admin tool's), so it
            // is offered to whom the administration menu is.
            CmdParamsShowEmailServerConfiguration = new AuthorizableCmdParams
            {
                IsAuthorized = new AdministrationMenuUserAuthorizationFactory(new UserAuthorizationFactory(services.GetService<IApplicationContextService>())).IsCurrentUserAuthorized()
            };
            CmdShowDCSSettings = classFactory.Commands.ResolveRelayCommand(p => true, p => MessageManager.Send(new OpenViewMessage(ViewType.UpdateDCS)));

            _subscriptions = new SubscriptionCache(MessageManager);
            _subscriptions.Subscribe<TimeZoneAssignedMessage>(OnTimeZoneAssigned);
        }

        private IMessageManager MessageManager => _classFactory.Managers.MessageManager();

        private ILanguagesService LanguagesService => _classFactory.Managers.ServiceManager().GetService<ILanguagesService>();

        public IInstallationSetupOptionsCombinedData InstallationSetupData => CmdParamsSaveSetupOptionsAndClose.InstallationSetupData;

        public IUserSetupOptionsCombinedData UserSetupData => CmdParamsSaveSetupOptionsAndClose.UserSetupData;

        public IComputerSetupOptionsCombinedData ComputerSetupData => CmdParamsSaveSetupOptionsAndClose.ComputerSetupData;

        public CmdSaveSetupOptionsAndClose CmdSaveSetupOptionsAndClose { get; }

        public CmdParamsSaveSetupOptionsAndClose CmdParamsSaveSetupOptionsAndClose { get; }

        public CmdSelectTimeZone CmdSelectTimeZone { get; }

        public CmdShowPDSetup CmdShowPDSetup { get; }

        public CmdParamsShowPDSetup CmdParamsShowPDSetup { get; }

        public CmdShowEmailServerConfiguration CmdShowEmailServerConfiguration { get; }

        public AuthorizableCmdParams CmdParamsShowEmailServerConfiguration { get; }

        public ICommand CmdShowDCSSettings { get; }

        public ReadOnlyObservableCollection<ILanguage> Languages => LanguagesService.Languages;

        /// <summary>
        /// The language chosen, by its localizable name, is the program's from now on; the menus
        /// are told so.
        /// </summary>
        public string CurrentLanguage
        {
            get => LanguagesService.GetCurrentLanguageLocalizable();
            set
            {
                LanguagesService.SetCurrentLanguage(value);
                MessageManager.Send(new CurrentLanguageHasChangedMessage());
                Changed(nameof(CurrentLanguage));
            }
        }

        /// <summary>
        /// The zone picked in the time zone window this view model opened is the computer's.
        /// </summary>
        private void OnTimeZoneAssigned(TimeZoneAssignedMessage message)
        {
            ComputerSetupData.ComputerTimeZone = message.SelectedTimeZone;
            Changed(nameof(ComputerSetupData));
        }

        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();
    }
}
