using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Actions.InstallationActions;
using Actions.SecurityTokenActions;
using Actions.UserAuthentication;
using Alvelio;
using Alvelio.ViewModels;
using ContextService = ApplicationServices.ApplicationContextServices.ApplicationContextService;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using CommandManager;
using Commands.Base;
using ContextOptionsService.UserAuthorization;
using CustomizationServices.SetupOptionsService;
using Heimdal;
using Heimdal.ClassFactories.Parts.Containers;
using Heimdal.ClassFactories.Services;
using Heimdal.SecurityServices.UsersServices.UserRights;
using Interfaces.Actions;
using Interfaces.Actions.AAKeysActions;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Dialogs;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Installation;
using Interfaces.Misc;
using Interfaces.SecurityToken;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Functionality;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.SetupOptions;
using Interfaces.Services.Users;
using Interfaces.Utils;
using IoCContainer;
using Managers.DataManager.DataContainers.EntityContainers.Specifics;
using Managers.MessagesManager;
using Managers.ViewModelsManager;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.General;
using MessagesManager.Messages.UserAuthentication;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Messages.Users;
using OnlineSOs.Misc;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using Optional;
using ParametersManager;
using ParametersManager.Parameters.Admintool;
using SecurityServices.SecurityTokenService;
using Strings;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using TransceiverUtils;
using TransceiverUtils.Multicommands;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using ViewModels.RevokeSession;
using ViewModels.Users;
using Xunit;

namespace Backend.Tests.Heimdal
{
    /// <summary>
    /// The start, the sign-in, the installation chosen and the session revoked, from the main
    /// window's view model through the commands, messages and actions the configuration
    /// registers, down to the services; the views are mocks, each answered by its view model.
    /// </summary>
    [Collection("IoC")]
    public class SignInTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IClassFactoryViews> _views = new Mock<IClassFactoryViews>();
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<ILanguagesService> _languages = new Mock<ILanguagesService>();
        private readonly Mock<IBusyDialog> _busy = new Mock<IBusyDialog>();
        private readonly Guid _busyTask = Guid.NewGuid();
        private readonly TaskCompletionSource<bool> _loginEnded = new TaskCompletionSource<bool>();
        private readonly MessageManager _messages;
        private readonly ContextService _context;
        private readonly ApplicationController _controller = new ApplicationController(null, InstallationType.ReleaseBranch, new Mock<IProgramDependentStrings>().Object);

        public SignInTests()
        {
            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            _messages = new MessageManager(_factory.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters);
            _factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            _factory.Setup(f => f.Views).Returns(_views.Object);
            _views.Setup(v => v.GetSignature(It.IsAny<ViewType>())).Returns<ViewType>(t => t + "_");
            _context = new ContextService(_factory.Object);
            _context.Installation.ProgramType = InstallationType.ReleaseBranch;
            Service<IApplicationContextService>().Returns(_context);
            // The languages service's languages hold WPF images, which do not load here.
            _languages.Setup(l => l.LoadLanguagesAsync()).Returns(Task.CompletedTask);
            _languages.Setup(l => l.GetCurrentLanguageLocalizable()).Returns("en");
            _languages.Setup(l => l.StringGroups).Returns(new StringGroups());
            Service<ILanguagesService>().Returns(_languages.Object);

            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            RegisterConfiguredCommands();
            CmdBase.ClassFactory = _factory.Object;
            StringHelper.ClassFactory = _factory.Object;
            new ViewManager(_factory.Object);
            _factory.Setup(f => f.Managers.ActionManager().InstallationActions).Returns(new InstallationActions(_factory.Object, null));
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        private Moq.Language.Flow.ISetup<IClassFactory, TService> Service<TService>() =>
            _factory.Setup(f => f.Managers.ServiceManager().GetService<TService>());

        /// <summary>
        /// As the loader registers them from the shipped configuration.
        /// </summary>
        private static void RegisterConfiguredCommands()
        {
            Type[] types;
            try { types = typeof(IoCLoader).Assembly.GetExportedTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            var registerer = new CommandRegisterer();
            foreach (XmlElement command in doc.GetElementsByTagName("Command"))
                registerer.RegisterCommand(types.Single(t => t.Name == command.InnerText));
            foreach (XmlElement parameter in doc.GetElementsByTagName("CommandParameter"))
                registerer.RegisterCommandParameter(types.Single(t => t.Name == parameter.InnerText));
        }

        private VMMain_CLIQExpressDesktop MainWindow()
        {
            var authorizations = new UserAuthorizationFactory(_context);
            return new VMMain_CLIQExpressDesktop(_factory.Object, new InstallationListUserAuthorizationFactory(authorizations), new AdministrationMenuUserAuthorizationFactory(authorizations));
        }

        /// <summary>
        /// Answers the modal show of the view the type names.
        /// </summary>
        private void OnShow(ViewType viewType, Action shown)
        {
            var view = new object();
            _views.Setup(v => v.Generate(viewType)).Returns(view);
            _views.Setup(v => v.GetSignature(view)).Returns(viewType + "_");
            _views.Setup(v => v.ShowDialog(view)).Callback(shown);
        }

        [Fact]
        public void TheStartSetsTheLanguageConnectsAndHandsTheStoredPortToTheDeviceAPI()
        {
            var cliqApi = new Mock<ICLIQAPIService>();
            Service<ICLIQAPIService>().Returns(cliqApi.Object);
            Service<ISetupOptionsService>().Returns(new SetupOptionsService(_factory.Object));
            string cacheFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalPDSettings.xml");
            new XElement("LocalPD", new XAttribute("Port", 5), new XAttribute("PortSpeed", 57600)).Save(cacheFile);
            try
            {
                _controller.StartServices(_factory.Object);
            }
            finally
            {
                File.Delete(cacheFile);
            }

            _languages.Verify(l => l.LoadLanguagesAsync(), Times.Once);
            _languages.Verify(l => l.SetCurrentLanguage("en"), Times.Once);
            Mock.Get(_factory.Object.Managers.ActionManager().DataAccessActions).Verify(a => a.LaunchOnlineConnection(), Times.Once);
            cliqApi.Verify(c => c.SetComPortSettings(5, 57600), Times.Once);
            Assert.Equal(5, _context.LocalPDSettings.Port);
            Assert.Equal(57600, _context.LocalPDSettings.Speed);
        }

        /// <summary>
        /// The key in the programming device, the server's answers to its code (the super user ana
        /// of the factory installation 1) and the busy task of the card, which ends once the login
        /// has run. The services, containers and dispatchers are the program's; only the security
        /// token and users contracts answer in the server's place.
        /// </summary>
        private readonly Mock<IMaintenanceService> _maintenance = new Mock<IMaintenanceService>();
        private readonly Mock<IInstallationService> _installations = new Mock<IInstallationService>();

        private (Mock<ISecurityTokenServiceContract> Tokens, IInstallation Installation) KeyOfAna(string code)
        {
            var cliqApi = new Mock<ICLIQAPIService>();
            cliqApi.Setup(c => c.GetTokenKeyElementIdentity()).Returns(new CLIQAPIElementIdentityExtended { FCode = CLIQAPIFCode.AAKeyAES, CYMENEX = "K7", UID = 5 });
            Service<ICLIQAPIService>().Returns(cliqApi.Object);
            var tokens = new Mock<ISecurityTokenServiceContract>();
            tokens.Setup(t => t.GetAccessToken(It.Is<GetAccessTokenServerMessage2>(m => m.ProgramType == InstallationSOType.CLIQExpress && m.PINPUK == code
                      && m.TokenKey.FCode == CLIQFCodeSO.AAKeyAES && m.TokenKey.CYMENEX == "K7" && m.TokenKey.UID == 5)))
                  .Returns(new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(GetAccessTokenServerReply),
                      new GetAccessTokenServerReply("acc", "ref", "ana", UserAuthenticationServerResult.Authenticated)) });
            var users = new Mock<IUsersServiceContract>();
            users.Setup(u => u.GetUserByUsername(It.Is<UsernameServerMessage>(m => m.AccessToken == "acc" && m.Username == "ana")))
                 .Returns(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser });
            users.Setup(u => u.GetUserRights(It.Is<GetUserRightsServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1 && m.IDUser == 3)))
                 .Returns(new UserRightsSO { IDInstallation = 1, IDUser = 3 });
            _factory.Setup(f => f.General.Communications.GenerateTransceiver()).Returns(Mock.Of<ITransceiver>(t =>
                t.SecurityTokenDispatcher == new SecurityTokenOnlineDispatcher(_factory.Object, new ClientMulticommandProcessor(null), tokens.Object)
                && t.UsersDispatcher == new UsersOnlineDispatcher(_factory.Object, users.Object, null)));
            _factory.Setup(f => f.Managers.DataManager().GetDataContainer<IUsersDataContainer>().GetEntityContainer<IUsersEntityContainer>()).Returns(new UsersEntityContainer(_factory.Object));
            _factory.Setup(f => f.Managers.ActionManager().SystemIDCardActions).Returns(new Mock<ISystemIDCardActions>().As<IPINCodeShowingManager>().As<ISystemIDCardActions>().Object);
            Service<ISecurityTokenService>().Returns(new SecurityTokenService(_factory.Object));
            Service<IUsersService>().Returns(new global::Heimdal.SecurityServices.UsersServices.UsersService(_factory.Object));
            var factoryInstallation = Mock.Of<IInstallation>(i => i.ID == 1 && i.InstallationType == InstallationType.Factory);
            _installations.Setup(s => s.GetInstallationByID(1)).Returns(factoryInstallation);
            Service<IInstallationService>().Returns(_installations.Object);
            global::DataModel.Systems.System.ClassFactory = _factory.Object;
            UserRightsParser.ClassFactory = _factory.Object;
            _factory.Setup(f => f.Services.Users).Returns(new ClassFactoryServicesUsers());
            _maintenance.Setup(m => m.GetMaintenanceWindowsToInformAsync()).ReturnsAsync(new List<Interfaces.Entities.Maintenance.IMaintenanceItem>());
            Service<IMaintenanceService>().Returns(_maintenance.Object);
            _factory.Setup(f => f.Managers.ActionManager().UserAuthenticationActions).Returns(new UserAuthenticationActions(_factory.Object, null));
            _busy.Setup(b => b.AddTask(It.IsAny<string>())).Returns(_busyTask);
            _busy.Setup(b => b.RemoveTask(_busyTask)).Callback(() => _loginEnded.TrySetResult(true));
            _factory.Setup(f => f.Dialogs.GenerateBusyDialog()).Returns(_busy.Object);
            return (tokens, factoryInstallation);
        }

        private async Task LoginEnded() => Assert.Same(_loginEnded.Task, await Task.WhenAny(_loginEnded.Task, Task.Delay(10000)));

        /// <summary>
        /// The PUK card sends its message after its code is typed, also where a login that opened
        /// it takes the code first.
        /// </summary>
        [Fact]
        public async Task APUKTypedWithANewPINLogsTheKeyInAndSetsThePINAndACodeAlreadyTakenStartsNoLogin()
        {
            var tokens = KeyOfAna("98765432").Tokens;
            var aaKeys = new Mock<IAAKeysActions>();
            aaKeys.Setup(a => a.ValidateChangeAAKeyPinUsingPuk(It.IsAny<ProtectedString>(), It.IsAny<ProtectedString>())).Returns(true);
            _factory.Setup(f => f.Managers.ActionManager().AAKeysActions).Returns(aaKeys.Object);
            _controller.StartServices(_factory.Object);
            var newPIN = ProtectedString.From("654321");
            _parameters.AddParameter(new UserTypedInPUKAndNewPINParameter(ProtectedString.From("98765432"), newPIN));

            _messages.Send(new ShowLoginProcessMessage(_busyTask));
            await LoginEnded();
            _messages.Send(new ShowLoginProcessMessage(_busyTask));

            aaKeys.Verify(a => a.ValidateChangeAAKeyPinUsingPuk(It.Is<ProtectedString>(p => p.GetData() == "98765432"), newPIN), Times.Once);
            tokens.Verify(t => t.GetAccessToken(It.IsAny<GetAccessTokenServerMessage2>()), Times.Once);
            _busy.Verify(b => b.RemoveTask(_busyTask), Times.Exactly(2));
            _views.Verify(v => v.ShowDialog(It.IsAny<object>()), Times.Never);
        }

        /// <summary>
        /// No contract operation takes a user name and a password: the sign-in goes as far as its
        /// message.
        /// </summary>
        [Fact]
        public void AUserNameAndPasswordAreSentForTheProgramThatRunsAndCancellingClosesTheWindow()
        {
            var sent = new List<object>();
            _messages.Subscribe<UserAuthenticationInProgressMessage>(sent.Add);
            _messages.Subscribe<CloseViewMessage>(sent.Add);
            var window = new VMUserAuthentication(_factory.Object);

            window.CmdParamsLaunchUserAuthentication.UserName = "ana";
            window.SetPassword("pw");
            window.CmdLaunchUserAuthentication.Execute(window.CmdParamsLaunchUserAuthentication);
            window.CmdUserAuthenticationCanceled.Execute(window.CmdParamsUserAuthenticationCanceled);

            var signIn = Assert.IsType<UserAuthenticationInProgressMessage>(sent[0]);
            Assert.Equal(("ana", "pw", InstallationType.ReleaseBranch), (signIn.Username, signIn.SecuredPassword.GetData(), signIn.ProgramType));
            Assert.Equal(ViewType.UserAuthentication, Assert.IsType<CloseViewMessage>(sent[1]).ViewType);
        }
    }

    public class StylesTests
    {
        /// <summary>
        /// The style services look their keys up in the application's resources when they are
        /// made, and throw on the first one missing; the view is read, not run.
        /// </summary>
        [Fact]
        public void EveryStyleKeyTheStyleServicesLookUpIsInTheDictionaryTheApplicationMerges()
        {
            var source = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(source.FullName, "051_CLIQExpress")))
                source = source.Parent;
            string folder = Path.Combine(source.FullName, "051_CLIQExpress", "src");
            XNamespace presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            XNamespace xaml = "http://schemas.microsoft.com/winfx/2006/xaml";
            var merged = XDocument.Load(Path.Combine(folder, "App.xaml")).Descendants(presentation + "ResourceDictionary").Select(d => (string)d.Attribute("Source")).Where(s => s != null);
            var keys = merged.SelectMany(s => XDocument.Load(Path.Combine(folder, s)).Root.Elements().Select(e => (string)e.Attribute(xaml + "Key"))).ToList();

            var module = ModuleDefinition.ReadModule(typeof(ApplicationController).Assembly.Location);
            var lookedUp = new[] { "StyleService.StyleService.StyleService", "StyleService.CellStyleService" }
                .SelectMany(t => module.GetType(t).Methods.Single(m => m.Name == "RegisterAllStyles").Body.Instructions)
                .Where(i => i.OpCode == OpCodes.Ldstr).Select(i => (string)i.Operand).ToList();

            Assert.Equal(98, lookedUp.Distinct().Count());
            Assert.Empty(lookedUp.Except(keys));
        }
    }
}
