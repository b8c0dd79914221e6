using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Actions.SecurityTokenActions;
using Alvelio;
using ContextService = ApplicationServices.ApplicationContextServices.ApplicationContextService;
using CommandManager;
using Commands.Base;
using Heimdal;
using Heimdal.ClassFactories.Parts.Containers;
using Heimdal.SecurityServices.UsersServices.UserRights;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Entities.EntityRanges;
using Interfaces.Misc;
using Interfaces.SecurityToken;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Functionality;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.Users;
using IoCContainer;
using Managers.MessagesManager;
using Managers.ViewModelsManager;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.UserAuthentication;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Moq;
using Optional;
using ParametersManager;
using Strings;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using ViewModels.RevokeSession;
using ViewModels.Users;
using Xunit;

namespace Backend.Tests.Heimdal
{
    /// <summary>
    /// The sign-in by user name and password, from its window's view model through the commands
    /// and messages the configuration registers; the views are mocks.
    /// </summary>
    [Collection("IoC")]
    public class SignInTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IClassFactoryViews> _views = new Mock<IClassFactoryViews>();
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<ILanguagesService> _languages = new Mock<ILanguagesService>();
        private readonly MessageManager _messages;
        private readonly ContextService _context;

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
            string folder = Path.GetDirectoryName(global::Backend.Tests.Jobs.JobSteps.SourceFile(Path.Combine("src", "CLIQ_Express", "App.xaml")));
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
