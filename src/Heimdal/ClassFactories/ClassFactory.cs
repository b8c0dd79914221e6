/*
 * Builds and hands out the application's objects. Each group of factories sits behind a property
 * that is filled the first time it is read, and a few methods put together composite objects such
 * as leave confirmations, exception utilities and the diagnostic report. Most groups come from the
 * IoC container on first access. Actions, General, Views, Commands and Frames are instead built
 * here with constructor arguments. Once filled, a property keeps returning the same instance for
 * the life of this factory. The creation methods read other properties, so Dialogs, Managers and
 * General get filled as a side effect, while the application context is resolved again on every
 * use and never cached.
 */
using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using CLIQAPIBasicCommands.Diagnostics.Parser.ReadParser;
using CLIQAPIBasicCommands.Diagnostics.Parser.Validator;
using CLIQAPIBasicCommands.Diagnostics.Parser.RequestParser;
using CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser;
using System.Windows.Input;
using Actions.DiagnosticsReport;
using Conversions.BRISANIA.CLIQAPI;
using CLIQAPI.PublicIdentity;
using CLIQAPIUtils.General;
using Commands.ElectronicInformation;
using DesktopLibrary.Collections;
using Heimdal.ClassFactories.General;
using Heimdal.ClassFactories.Parts;
using Heimdal.ClassFactories.Parts.Containers;
using Interfaces.Actions.DiagnosticReport;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using ViewModels.ElectronicInformation;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;

namespace Heimdal.ClassFactories
{
    /// @brief Class factory.
    public class ClassFactory : IClassFactory
    {
        /// <summary>
        /// Translation sources kept for the life of the factory. _translations goes to views,
        /// commands and exception utilities, and is also returned as the button translations.
        /// </summary>
        private readonly ITranslations _translations;
        private readonly IExceptionTypeTranslations _exceptionTypeTranslations;
        /// <summary>
        /// Cache fields for the factory groups below; each stays null until its property is first
        /// read.
        /// </summary>
        private IClassFactoryServices _Services;
        private IClassFactoryUI _UI;
        private IClassFactoryGeneral _General;
        private IClassFactoryActions _Actions;
        private IClassFactoryDialogs _Dialogs;
        private IClassFactoryManagers _Managers;
        private IClassFactoryEntities _Entities;
        private IClassFactoryContainers _Containers;
        private IClassFactoryViews _Views;
        private Interfaces.ClassFactory.General.IClassFactoryViewModels _ViewModels;
        private IClassFactoryCommands _Commands;
        private IClassFactoryFrames _Frames;
        private IClassFactoryCellStyleSelectors _CellStyleSelectors;
        private IClassFactoryStyleSelectors _StyleSelectors;
        private IClassFactoryDataTemplateSelectors _DataTemplateSelectors;
        private IClassFactoryFixedReports _FixedReports;
        /// <summary>
        /// Passed to the Actions group and to the communications part of General when those are
        /// first built.
        /// </summary>
        private IProgramDependentStrings _programDependentStrings;

        /// @brief Constructor.
        public ClassFactory( ITranslations translations, IExceptionTypeTranslations exceptionTypeTranslations, 
            IProgramDependentStrings programDependentStrings )
        {
            // The constructor only stores its arguments and builds nothing, so every group and
            // object is created later, on demand.
            _translations = translations;
            _exceptionTypeTranslations = exceptionTypeTranslations;
            _programDependentStrings = programDependentStrings;
        }

        #region Class factory parts

        /// \copydoc IClassFactory::Services
        public IClassFactoryServices Services
        {
            get
            {
                // The container is asked only while the field is null, so later reads return the
                // cached instance; if Resolve gave back null, the next read would ask again.
                if(_Services == null)
                {
                    _Services = IoC.Resolve<IClassFactoryServices>();
                }
                return _Services;
            }
        }

        /// \copydoc IClassFactory::Actions
        public IClassFactoryActions Actions
        {
            get
            {
                if( _Actions == null )
                {
                    // Built directly rather than resolved, passing in the program-dependent
                    // strings held by this factory.
                    _Actions = new ClassFactoryActions(_programDependentStrings);
                }
                return _Actions;
            }
        }

        /// \copydoc IClassFactory::UI
        public IClassFactoryUI UI
        {
            get
            {
                if( _UI == null )
                {
                    _UI = IoC.Resolve<IClassFactoryUI>();
                }
                return _UI;
            }
        }

        /// \copydoc IClassFactory::General
        public IClassFactoryGeneral General
        {
            get
            {
                if( _General == null )
                {
                    // All seven sub-factories are created together on first access, and only the
                    // communications part receives the program-dependent strings.
                    _General = new ClassFactoryGeneral(
                        new ClassFactoryGeneralCollections(),
                        new ClassFactoryGeneralSynchronization(),
                        new ClassFactoryGeneralSecurity(), 
                        new ClassFactoryGeneralCommunications( _programDependentStrings ),
                        new ClassFactoryGeneralRegisterers(), 
                        new ClassFactoryGeneralIO(), 
                        new ClassFactoryGeneralMisc() );
                }
                return _General;
            }
        }

        /// \copydoc IClassFactory::Dialogs
        public IClassFactoryDialogs Dialogs
        {
            get
            {
                if( _Dialogs == null )
                {
                    _Dialogs = IoC.Resolve<IClassFactoryDialogs>();
                }
                return _Dialogs;
            }
        }

        /// \copydoc IClassFactory::Managers
        public IClassFactoryManagers Managers
        {
            get
            {
                if( _Managers == null )
                {
                    _Managers = IoC.Resolve<IClassFactoryManagers>();
                }
                return _Managers;
            }
        }

        /// \copydoc IClassFactory::Entities
        public IClassFactoryEntities Entities
        {
            get
            {
                if( _Entities == null )
                {
                    _Entities = IoC.Resolve<IClassFactoryEntities>();
                }
                return _Entities;
            }
        }

        /// \copydoc IClassFactory::Containers
        public IClassFactoryContainers Containers
        {
            get
            {
                if( _Containers == null )
                {
                    _Containers = IoC.Resolve<IClassFactoryContainers>();
                }
                return _Containers;
            }
        }

        /// \copydoc IClassFactory::Views
        public IClassFactoryViews Views
        {
            get
            {
                if( _Views == null )
                {
                    // Views are built directly so they can receive the translations held by this
                    // factory.
                    _Views = new ClassFactoryViews(_translations);
                }
                return _Views;
            }
        }

        /// \copydoc IClassFactory::ViewModels
        public Interfaces.ClassFactory.General.IClassFactoryViewModels ViewModels
        {
            get
            {
                if( _ViewModels == null )
                {
                    _ViewModels = IoC.Resolve<Interfaces.ClassFactory.General.IClassFactoryViewModels>();
                }
                return _ViewModels;
            }
        }

        /// \copydoc IClassFactory::Commands
        public IClassFactoryCommands Commands
        {
            get
            {
                if( _Commands == null )
                {
                    // Building commands reads Managers, so the first access here also fills the
                    // managers cache. The customers and systems services are resolved at this
                    // moment and passed into the GDPR command factory.
                    _Commands = new ClassFactoryCommands(
                        new GdprActionsCommandFactory( _translations, IoC.Resolve<Interfaces.Services.ICustomersService>(), Managers.MessageManager(),
                        IoC.Resolve<ISystemsService>() ));
                }
                return _Commands;
            }
        }

        /// \copydoc IClassFactory::Frames
        public IClassFactoryFrames Frames
        {
            get
            {
                if( _Frames == null )
                {
                    // The context service is resolved once, when the frames group is first built,
                    // and handed to it.
                    _Frames = new ClassFactoryFrames( ContextService() );
                }
                return _Frames;
            }
        }

        /// \copydoc IClassFactory::StyleSelectors
        public IClassFactoryStyleSelectors StyleSelectors
        {
            get
            {
                if( _StyleSelectors == null )
                {
                    _StyleSelectors = IoC.Resolve<IClassFactoryStyleSelectors>();
                }
                return _StyleSelectors;
            }
        }

        /// \copydoc IClassFactory::CellStyleSelectors
        public IClassFactoryCellStyleSelectors CellStyleSelectors
        {
            get
            {
                if( _CellStyleSelectors == null )
                {
                    _CellStyleSelectors = IoC.Resolve<IClassFactoryCellStyleSelectors>();
                }
                return _CellStyleSelectors;
            }
        }

        /// \copydoc IClassFactory::DataTemplateSelectors
        public IClassFactoryDataTemplateSelectors DataTemplateSelectors
        {
            get
            {
                if( _DataTemplateSelectors == null )
                {
                    _DataTemplateSelectors = IoC.Resolve<IClassFactoryDataTemplateSelectors>();
                }
                return _DataTemplateSelectors;
            }
        }

        /// \copydoc IClassFactory::FixedReports
        public IClassFactoryFixedReports FixedReports
        {
            get
            {
                if( _FixedReports == null )
                {
                    _FixedReports = IoC.Resolve<IClassFactoryFixedReports>();
                }
                return _FixedReports;
            }
        }

        #endregion Class factory parts



        #region General classes

        /// \copydoc IClassFactory::CreateExceptionUtils
        public IGeneralExceptionUtils CreateExceptionUtils()
        {
            // Each call builds a new instance from a fresh message dialog, the logger looked up
            // through the service manager, and both translation sources.
            return new ExceptionUtils.GeneralExceptionUtils(
                Dialogs.GenerateMessageDialog(),
                Managers.ServiceManager().GetService<ILoggerService>(),
                _translations,
                _exceptionTypeTranslations);
        }

        /// \copydoc IClassFactory::GetButtonTranslations
        public IButtonTypeTranslations GetButtonTranslations()
        {
            // The same translations object also serves as the button translations, so no separate
            // instance is created.
            return _translations;
        }

        #endregion General classes



        #region UI classes

        /// \copydoc Interfaces.ClassFactory::CreateCloseApplicationConfirmation()
        public Interfaces.UI.ILeaveConfirmation CreateCloseApplicationConfirmation()
        {
            // The three confirmations below share this one context, and the first two also share
            // one message dialog.
            var c = ContextService();
            var m = Dialogs.GenerateMessageDialog();
            var a = Managers.ActionManager();
            var fm = Managers.MainFrameManager();

            var pendingChangesConfirmation = new Actions.General.SystemsWithPendingChangesLeaveConfirmation(c, m, a);
            var dcsUploadConfirmation = new Actions.General.DcsUploadPendingLeaveConfirmation(c, m);
            var currentFrameConfirmation = new Frames.CurrentFrameLeaveConfirmation(c.AdminTool, fm);

            // Array order is the order the composite receives them: systems with pending changes,
            // pending DCS uploads, then the current frame.
            return new Frames.CompositeLeaveConfirmation(new Interfaces.UI.ILeaveConfirmation[]{pendingChangesConfirmation, dcsUploadConfirmation, currentFrameConfirmation});
        }

        /// <summary>
        /// Returns only the current-frame check, without the pending-changes and upload checks used
        /// when closing the application.
        /// </summary>
        public Interfaces.UI.ILeaveConfirmation CreateLeaveFrameConfirmation()
        {
            var c = ContextService();
            var fm = Managers.MainFrameManager();
            return new Frames.CurrentFrameLeaveConfirmation(c.AdminTool, fm);
        }

        #endregion UI classes



        #region Diagnostics classes

        /// <summary>
        /// Wires the whole report graph from scratch on every call. One element report creator
        /// factory is shared by the debugger, the report name generator (which takes it three
        /// times) and the is-programmed provider.
        /// </summary>
        public IDiagnosticReport CreateDiagnosticReport()
        {
            
            var context = ContextService();
            
            // One response validator is shared by the request, read and Asic2 parsers, while the
            // time validator goes only to the read parser.
            var cliqParserValidator = new ResponseParserValidator();
            var cliqTimeParserValidator = new CliqTimeResponseParserValidator();
            // Each lambda reads context.Session.TokenKey when it is called, not now, so the
            // identity follows whatever session is current at that moment. When CYMENEX is null,
            // the value from GetNullCYMENEX for the same company is used. Reading General here
            // also fills the General cache.
            var elementReportCreatorFactory = new CliqElementReportCreatorFactory(
                new CliqCommandFactory(
                    new ResolvingPublicIdentity( new LambdaResolver(
                    () => CLIQAPIWrapperConversions.AACompanyCodeToCLIQAPIAACompany( context.Session.TokenKey.AACompany ),
                    () => CLIQAPIWrapperConversions.FCodeToCLIQAPIFCode( context.Session.TokenKey.FCode ),
                    () => context.Session.TokenKey.CYMENEX ?? CLIQAPIMKSUtils.GetNullCYMENEX(
                        CLIQAPIWrapperConversions.AACompanyCodeToCLIQAPIAACompany( context.Session.TokenKey.AACompany ) ) ) ) ),
                new CliqDevice(
                    new CliqComPortManager()
                ),
                General.Communications.GenerateTransceiver().DiagnosticsDispatcher,
                new RequestResponseParser( cliqParserValidator ),
                new ReadResponseParser(
                    cliqParserValidator,
                    cliqTimeParserValidator,
                    new ElementOptionFactory( new CliqDateEntityConverter(), new BatteryStatusEntityFieldConverter() )
                ),                    
                new Asic2ResponseParser( cliqParserValidator, new HardwareConfigurationDataEntity() ),
                new CliqElementActionExceptionsHandler(),
                new PlainTextFormatter(
                    new PlainTextTableConverterFactory(),
                    new TabularStringBuilderFactory()
                )
            );
            // The job manager is wrapped as a UI process indicator, and path-escaping is supplied
            // separately for the report output.
            return new DiagnosticReport(
                new ReportPresenterFactory(),
                new CliqElementsDebugger( elementReportCreatorFactory ),
                new ReportNameGenerator(
                    elementReportCreatorFactory,
                    elementReportCreatorFactory,
                    elementReportCreatorFactory,
                    new CompanyCodeToTextConverter(),
                    new IsProgrammedProvider(
                        elementReportCreatorFactory
                    )
                ),
                new JobManager.UiProcessIndicator(Managers.JobManager()),
                new EscapePathCharactersProvider()
            );
        }

        public ICommand CreateCmdGenerateDiagnosticReport()
        {
            // The rights check is passed as a lambda, so each time it is invoked it resolves the
            // context afresh and reads the current installation rights rather than a value fixed
            // here.
            return new CmdGenerateDiagnosticReport(
                Managers.ActionManager().ElectronicInformationActions,
                () => ContextService().Installation.CurrentInstallationRights.GetCliqElementDebugInformation,
                Dialogs );
        }

        #endregion Diagnostics classes




        #region Private methods

        /// <summary>
        /// Resolved from the container on every call and not cached, unlike the factory groups
        /// above.
        /// </summary>
        private static IApplicationContextService ContextService()
        {
            return IoC.Resolve<IApplicationContextService>();
        }

        #endregion Private methods
    }
}
