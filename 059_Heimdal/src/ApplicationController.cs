using System.Windows;
using Alvelio;
using Heimdal.Utils;
using Interfaces.ClassFactory;
using Interfaces.Misc;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using Types.General;
using Types.Views;

namespace Heimdal
{
    /// <summary>
    /// Sets the program going: registers what the IoC configuration names, creates the class
    /// factory with what the program hands in, hands the factory to the static holders and the
    /// program type to the application context, gives the data manager its data containers and
    /// shows the main window.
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
            ContextOptionCommandsLoader.LoadContextOptionCommands(classFactory);

            // The application definition names no start window: the program's main window is
            // shown once everything it reads is in place.
            classFactory.Views.Show(classFactory.Views.Generate(ViewType.VMain_CLIQExpress));
        }

        public void Stop()
        {
            Application.Current?.Shutdown();
        }
    }
}
