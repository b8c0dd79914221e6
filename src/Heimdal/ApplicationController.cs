using System.Windows;
using Alvelio;
using CLIQAPI.Exceptions.LocalPD;
using CustomExceptions.Customization.SetupOptions;
using Heimdal.Utils;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.SetupOptions;
using IoCContainer;
using MessagesManager.Messages.General;
using ParametersManager.Parameters.Admintool;
using Types.General;
using Types.Views;

namespace Heimdal
{
    /// <summary>
    /// Sets the program going: registers what the IoC configuration names, creates the class
    /// factory with what the program hands in, hands the factory to the static holders and the
    /// program type to the application context, gives the data manager its data containers, starts
    /// the services the sign-in needs, shows the main window and asks for the key's sign-in.
    /// </summary>
    public class ApplicationController : IApplicationController
    {
        /// <summary>
        /// Shipped beside the executable, whose folder is the current directory once AppCommon has
        /// run.
        /// </summary>
        public const string IoCConfigurationFile = "IoCConfiguration.xml";

        private readonly IExceptionTypeTranslations _exceptionTypeTranslations;
        private readonly InstallationType _programType;
        private readonly IProgramDependentStrings _programDependentStrings;
        private readonly string _configurationFile;
        private IClassFactory _classFactory;

        public ApplicationController(IExceptionTypeTranslations exceptionTypeTranslations, InstallationType programType,
            IProgramDependentStrings programDependentStrings, string configurationFile = IoCConfigurationFile)
        {
            _exceptionTypeTranslations = exceptionTypeTranslations;
            _programType = programType;
            _programDependentStrings = programDependentStrings;
            _configurationFile = configurationFile;
        }

        public void Start()
        {
            var loader = new IoCLoader(_configurationFile);
            loader.LoadComponents();

            // The managers that the other Load methods resolve take the class factory, so the one
            // shared factory is made first, from what the program hands in; the container supplies
            // its translations.
            IClassFactory classFactory = IoC.Resolve<IClassFactory>(new IoCParameterData(new object[]
            {
                "exceptionTypeTranslations", _exceptionTypeTranslations,
                "programDependentStrings", _programDependentStrings
            }));

            loader.LoadViewModels();
            loader.LoadViews();
            loader.LoadFrames();
            loader.LoadCommands();
            loader.LoadTemplateSelectors();
            loader.LoadControlTemplateSelectors();
            loader.LoadStyleSelectors();
            loader.LoadCellStyleSelectors();
            loader.RegisterComponentsForInstallation(_programType);

            StaticDependencyResolver.ResolveStaticDependencies();
            IoC.Resolve<IApplicationContextService>().Installation.ProgramType = _programType;

            DefaultDataContainersLoader.LoadDefaultDataContainers(classFactory);
            DefaultDataContainersLoader.LoadSpecificsDataContainers(classFactory, _programType);
            // The commands' GDPR factory takes the systems service, which takes its dispatchers
            // from the transceiver as it is made: the transceiver is connected first.
            StartServices(classFactory);
            ContextOptionCommandsLoader.LoadContextOptionCommands(classFactory);

            // The application definition names no start window: the program's main window is
            // shown once everything it reads is in place.
            classFactory.Views.Show(classFactory.Views.Generate(ViewType.VMain_CLIQExpress));
            classFactory.Managers.ActionManager().UserAuthenticationActions.ShowLogin();
        }

        /// <summary>
        /// Sets the current language (the texts are empty until one is set), connects the
        /// transceiver that every dispatcher comes from, hands the stored programming device
        /// settings to the device API and runs the login process that each typed PIN or PUK asks
        /// for.
        /// </summary>
        public void StartServices(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            var services = classFactory.Managers.ServiceManager();
            var languages = services.GetService<ILanguagesService>();
            languages.LoadLanguagesAsync().Wait();
            // Until one is set, the current language is the primary one.
            languages.SetCurrentLanguage(languages.GetCurrentLanguageLocalizable());

            classFactory.Managers.ActionManager().DataAccessActions.LaunchOnlineConnection();
            LoadLocalPDSettings(services);
            classFactory.Managers.MessageManager().Subscribe<ShowLoginProcessMessage>(OnShowLoginProcess);
        }

        /// <summary>
        /// The settings kept in the cache file beside the program, else those of a local PD found on
        /// a USB serial port; with neither, the port stays unset until the PD setup sets it.
        /// </summary>
        private static void LoadLocalPDSettings(IServiceManager services)
        {
            var computer = services.GetService<ISetupOptionsService>().ComputerOptions;
            var cliqApi = services.GetService<ICLIQAPIService>();
            try
            {
                var stored = computer.LoadLocalPDSettingsCacheFile();
                computer.LocalPD.Port = stored.Port;
                computer.LocalPD.PortSpeed = stored.PortSpeed;
            }
            catch (ComputerSetupOptionsLoadLocalPDSettingsCacheFileException)
            {
                try
                {
                    var detected = cliqApi.TryToAutoDetect();
                    computer.LocalPD.Port = detected.ComPortNumber;
                    computer.LocalPD.PortSpeed = detected.ComPortSpeed;
                }
                catch (CLIQAPILocalPDCannotBeAutodetectedException)
                {
                    return;
                }
            }

            cliqApi.SetComPortSettings(computer.LocalPD.Port, computer.LocalPD.PortSpeed);
            var context = services.GetService<IApplicationContextService>().LocalPDSettings;
            context.Port = computer.LocalPD.Port;
            context.Speed = computer.LocalPD.PortSpeed;
        }

        /// <summary>
        /// Sent once a PIN (or a PUK with a new PIN) is typed on a card: the login process runs with
        /// that code, unless a login that opened the card has already taken it, and the busy task
        /// the sender added ends.
        /// </summary>
        private async void OnShowLoginProcess(ShowLoginProcessMessage message)
        {
            var managers = _classFactory.Managers;
            var services = managers.ServiceManager();
            var parameters = managers.ParameterManager();
            bool isPuk = parameters.ExistsParameter<UserTypedInPUKAndNewPINParameter>();
            try
            {
                if (isPuk || parameters.ExistsParameter<UserTypedInPINParameter>())
                    await new LoginProcess(services.GetService<ISecurityTokenService>(), managers.ActionManager().UserAuthenticationActions,
                        services.GetService<IApplicationContextService>(), managers.MessageManager(), _classFactory.Dialogs.GenerateMessageDialog(),
                        parameters, _programDependentStrings, services.GetService<ICLIQAPIService>(), services.GetService<ILoggerService>())
                        .LaunchLoginProcess(isPuk);
            }
            finally
            {
                _classFactory.Dialogs.GenerateBusyDialog().RemoveTask(message.TaskId);
            }
        }

        public void Stop()
        {
            Application.Current?.Shutdown();
        }
    }
}
