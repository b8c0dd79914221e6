using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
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
    /// The system jobs from their view models down to the services, as the program joins them: the
    /// commands the configuration registers, resolved through the class factory's commands part,
    /// the real message, parameter and view managers, and the systems actions; the views and the
    /// services are mocks.
    /// </summary>
    [Collection("IoC")]
    public class SystemJobsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly ParameterManager _parameters = new ParameterManager();
        private readonly Mock<IClassFactoryViews> _views = new Mock<IClassFactoryViews>();
        private readonly Mock<ISystemsService> _systems = new Mock<ISystemsService>();
        private readonly Mock<IApplicationContextService> _context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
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
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(_context.Object);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<ISystemsService>()).Returns(_systems.Object);
            _factory.Setup(f => f.Managers.ActionManager().SystemsActions).Returns(new SystemsActions(_factory.Object, Mock.Of<IMagneticCardActions>(), new SystemIdCardValidator(),
                global::InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService(), Mock.Of<IUiProcessIndicator>()));
            _views.Setup(v => v.GetSignature(It.IsAny<ViewType>())).Returns<ViewType>(t => t + "_");
            CmdBase.ClassFactory = _factory.Object;
            new ViewManager(_factory.Object);
            RegisterConfiguredCommands();
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        private static Type[] ProgramTypes()
        {
            try { return typeof(CmdBase).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>
        /// The commands the configuration names, registered as its loader registers them.
        /// </summary>
        private static void RegisterConfiguredCommands()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            var commands = ProgramTypes().Where(t => t.Namespace?.StartsWith("Commands") == true).ToLookup(t => t.Name);
            foreach (XmlElement command in doc.GetElementsByTagName("Command"))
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

        private ListViewModel<SystemSortingField> List(IArrangeableDataSource<ArrangementData<SystemSortingField>> source)
            => new ListViewModel<SystemSortingField>(new SelectableDataSource<IArrangeableDataSource<ArrangementData<SystemSortingField>>>(source, true), new FilterableDataSource(source), SortingItemCollectionFactory.SystemSortingItems());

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

        private static Mock<ISystem> System(int id)
        {
            var system = new Mock<ISystem> { DefaultValue = DefaultValue.Mock };
            system.Setup(s => s.ID).Returns(id);
            system.SetupProperty(s => s.Ref_IDInstallation, 3);
            system.Setup(s => s.SystemNo).Returns("S-" + id);
            return system;
        }

        [Fact]
        public async Task TheListShowsTheSystemsOfTheCurrentInstallationAndOpensTheSelectedOne()
        {
            var installation = Mock.Of<IInstallation>();
            _context.Setup(c => c.Installation.CurrentInstallation).Returns(installation);
            var system = System(5);
            var dispatcher = new Mock<ISystemsTransceiverDispatcher>();
            dispatcher.Setup(d => d.GetSystemsRange(installation, It.IsAny<PageIndex>(), It.IsAny<int>(), It.IsAny<Sorting<SystemSortingField>?>(), It.IsAny<Option<string>>()))
                      .Returns(new RangeInformation<ISystem> { Elements = { system.Object }, Total = 1, TotalFiltered = 1 });
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().SystemsDispatcher).Returns(dispatcher.Object);
            var opened = new Mock<IOpenedSystemsCollection>();
            _context.Setup(c => c.Systems.OpenedSystems).Returns(opened.Object);
            _context.Setup(c => c.User.UserRights.Get(global::Types.Services.Users.UserRights.UserRightItemType.OpenCloseSystem).Allowed()).Returns(true);
            UserRightsUtils.ClassFactory = _factory.Object;
            typeof(UserRightsUtils).GetField("_ApplicationContextService", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var systemContext = Mock.Of<ISystemContext>();
            _factory.Setup(f => f.Services.ApplicationContext.GenerateSystemContext(system.Object, It.IsAny<OpenMethod>())).Returns(systemContext);
            _systems.Setup(s => s.OpenSystem(3, 5)).Returns(system.Object);

            // The list as the frame class factory builds it.
            var source = DataSourceFactory.ForSystems(ArrangementData<SystemSortingField>.Default, Mock.Of<IGeneralExceptionUtils>());
            var loaded = new TaskCompletionSource<bool>();
            source.PageChanged += (s, e) => loaded.TrySetResult(true);
            var list = new VMFSystemList(_factory.Object, List(source), source, dispatcher.Object);
            Assert.Same(loaded.Task, await Task.WhenAny(loaded.Task, Task.Delay(5000)));

            Assert.Same(system.Object, list.SelectedSystem);
            Assert.Equal("S-5", ((SystemListItemViewModel)list.List.DataSource.SelectedItem).SystemNo);
            list.CmdOpenSystem.Execute(list.CmdParamsOpenSystem);

            opened.Verify(o => o.AddSystem(systemContext), Times.Once);
        }

        [Fact]
        public void TheListsNewSystemCardCreatesTheSystemWithItsCustomerClosesAndTheListReadsItsPageAgain()
        {
            var installation = Mock.Of<IInstallation>(i => i.ID == 3);
            _context.Setup(c => c.Installation.CurrentInstallation).Returns(installation);
            DataModel.Systems.System.ClassFactory = _factory.Object;
            _factory.Setup(f => f.Entities).Returns(new global::Heimdal.ClassFactories.Parts.ClassFactoryEntities());
            RegisterConfiguredComponent<Interfaces.Entities.General.ICustomer>();
            var created = System(9).Object;
            _systems.Setup(s => s.CreateSystemAsync(It.Is<Interfaces.Services.Replies.INewSystemInformation>(n => n.Project == "Main" && n.IDInstallationCreated == 3),
                                                    It.Is<Interfaces.Services.Replies.INewSystemCustomerInformation>(c => c.DisplayName == "Owner")))
                    .ReturnsAsync(Mock.Of<Interfaces.ServerOperationResults.ICreateSystemResult>(r => r.System == created));
            var source = new Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>>();
            var list = new VMFSystemList(_factory.Object, List(source.Object), source.Object, null);
            var card = Shows(ViewType.SystemCard, () =>
            {
                var vm = new global::ViewModels.SystemCard.VMSystemCard(_factory.Object, global::InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService(), null);
                Assert.True(vm.IsNew);
                vm.System.Project = "Main";
                vm.Customer.DisplayName = "Owner";
                vm.CmdCreateSystemAndCloseCard.Execute(vm.CmdParamsCreateSystemAndCloseCard);
            });

            list.CmdShowNewSystemCard.Execute(list.CmdParamsShowNewSystemCard);

            _views.Verify(v => v.Close(card), Times.Once);
            source.Verify(s => s.Refresh(), Times.Once);
        }
    }
}
