using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Actions.Systems;
using Commands.Base;
using Heimdal.ClassFactories.Parts.Containers;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Misc;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.Systems;
using IoCContainer;
using Managers.MessagesManager;
using Managers.ViewModelsManager;
using Moq;
using OnlineSOs;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using Optional;
using ParametersManager;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Types.Views;
using Utilities;
using Validators.SystemIdCards;
using ViewModels.Frames;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The system jobs that cannot run through the program as the start builds it (Jobs/
    /// SystemsJobTests holds the others), from their view models down to the services: the
    /// commands the configuration registers, the real message, parameter and view managers, and
    /// the systems actions; the views and the services are mocks.
    /// </summary>
    [Collection("IoC")]
    public class SystemJobsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<IClassFactoryViews> _views = new Mock<IClassFactoryViews>();
        private readonly Mock<ISystemsService> _systems = new Mock<ISystemsService>();
        private readonly Mock<IApplicationContextService> _context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<ICustomersService> _customers = new Mock<ICustomersService>();
        private readonly Mock<IInstallationService> _installations = new Mock<IInstallationService>();
        private readonly MessageManager _messages;

        public SystemJobsTests()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            _messages = new MessageManager(_factory.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters);
            _factory.Setup(f => f.Views).Returns(_views.Object);
            _factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            Singleton<IApplicationContextService>(_context.Object);
            Singleton<ISystemsService>(_systems.Object);
            Singleton<ICustomersService>(_customers.Object);
            Singleton<IInstallationService>(_installations.Object);
            Singleton(Mock.Of<IBrandingCodesService>());
            Singleton(new Mock<Interfaces.Services.Functionality.IInstallationRightsService> { DefaultValue = DefaultValue.Mock }.Object);
            _factory.Setup(f => f.Managers.ServiceManager()).Returns(new global::Managers.ServicesManager.ServiceManager());
            Singleton<IActionManager>(_factory.Object.Managers.ActionManager());
            _factory.Setup(f => f.Managers.ActionManager().SystemsActions).Returns(new SystemsActions(_factory.Object, new global::Actions.MagneticCard.MagneticCardActions(_factory.Object), new SystemIdCardValidator(),
                global::InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService(), new global::JobManager.UiProcessIndicator(Mock.Of<IJobManager>())));
            _factory.Setup(f => f.Managers.ActionManager().CustomerActions).Returns(new global::Actions.Customers.CustomerActions(_factory.Object));
            _factory.Setup(f => f.Managers.ActionManager().AddressActions).Returns(new global::Actions.Persons.AddressActions(_factory.Object));
            _factory.Setup(f => f.Managers.ActionManager().PublishingActions).Returns(new global::Actions.Publishing.PublishingActions(_factory.Object));
            _factory.Setup(f => f.Managers.ActionManager().ResellerActions).Returns(new global::Actions.Resellers.ResellerActions(_factory.Object));
            _factory.Setup(f => f.Managers.ActionManager().SystemCYMENEXGeneratorActions).Returns(new global::Actions.SystemCYMENEXGenerator.SystemCYMENEXGeneratorActions(_factory.Object));
            _factory.Setup(f => f.Entities).Returns(new global::Heimdal.ClassFactories.Parts.ClassFactoryEntities());
            DataModel.Systems.System.ClassFactory = _factory.Object;
            UserRightsUtils.ClassFactory = _factory.Object;
            typeof(UserRightsUtils).GetField("_ApplicationContextService", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            _views.Setup(v => v.GetSignature(It.IsAny<ViewType>())).Returns<ViewType>(t => t + "_");
            CmdBase.ClassFactory = _factory.Object;
            new ViewManager(_factory.Object);
            RegisterConfiguredCommands();
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        private static void Singleton<TInterface>(TInterface instance)
            => IoC.RegisterComponent(typeof(TInterface), instance.GetType(), InstancingMode.Singleton).SingletonInstance = instance;

        private static Type[] ProgramTypes()
        {
            try { return typeof(CmdBase).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>
        /// The commands and command parameters the configuration names, registered as its loader registers them.
        /// </summary>
        private static void RegisterConfiguredCommands()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            var commands = ProgramTypes().Where(t => t.Namespace?.StartsWith("Commands") == true).ToLookup(t => t.Name);
            foreach (XmlElement command in doc.GetElementsByTagName("Command").Cast<XmlElement>().Concat(doc.GetElementsByTagName("CommandParameter").Cast<XmlElement>()))
            {
                IoC.RegisterComponent(commands[command.InnerText].Single(), commands[command.InnerText].Single(), InstancingMode.Transient);
            }
        }

        /// <summary>
        /// The component the configuration names for an interface, registered as its loader does.
        /// </summary>
        private static void RegisterConfiguredComponent<TInterface>()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            string type = doc.GetElementsByTagName("Component").Cast<XmlElement>().Single(c => c.GetAttribute("Interface") == typeof(TInterface).Name).GetAttribute("Type");
            IoC.RegisterComponent(typeof(TInterface), ProgramTypes().Single(t => t.Name == type), InstancingMode.Instanced);
        }

        /// <summary>
        /// Shows a view as the view manager would, running what the user does in it meanwhile.
        /// </summary>
        private object Shows(ViewType viewType, Action whileShown)
        {
            var view = new object();
            _views.Setup(v => v.Generate(viewType)).Returns(view);
            _views.Setup(v => v.GetSignature(view)).Returns(viewType + "_");
            _views.Setup(v => v.ShowDialog(view)).Callback(whileShown);
            return view;
        }

        /// <summary>
        /// The address card's command (CmdCompanyDataAddressInformation) is offered by no view
        /// model or option: the card is followed from its action.
        /// </summary>
        [Fact]
        public void TheCompanysAddressCardHandsTheEditedAddressToItsOwnerAndCloses()
        {
            var address = new DataModel.Misc.Address { City = "Old" };
            MessagesManager.Messages.General.AddressChangedMessage changed = null;
            _messages.Subscribe<MessagesManager.Messages.General.AddressChangedMessage>(m => changed = m);
            var card = Shows(ViewType.AddressInformation, () =>
            {
                var vm = new global::ViewModels.General.VMAddressInfo(_factory.Object);
                vm.Address.City = "New";
                vm.CmdUpdateAddressAndCloseCard.Execute(vm.CmdParamsUpdateAddressAndCloseCard);
            });
            RegisterConfiguredComponent<ICompanyDataService>();

            _factory.Object.Managers.ActionManager().AddressActions.ShowAddressCard(address, global::Types.Entities.Misc.AddressType.CompanyData, global::Types.General.UIBehaviour.Edit, null);

            Assert.Equal("New", changed.Address.City);
            Assert.Equal(global::Types.Entities.Misc.AddressType.CompanyData, changed.AddressType);
            _views.Verify(v => v.Close(card), Times.Once);
            Assert.IsType<global::AdministrationServices.CompanyDataServices.CompanyDataService>(_factory.Object.Managers.ServiceManager().GetService<ICompanyDataService>());
        }
    }
}
