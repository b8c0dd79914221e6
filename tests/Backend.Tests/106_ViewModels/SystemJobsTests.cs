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

        private static global::InternationalPhoneCodes.InternationalPhoneCodesService PhoneCodes()
            => global::InternationalPhoneCodes.InternationalPhoneCodesService.CreateLanguageInvariantPhoneCodesService();

        /// <summary>
        /// The system list of the frame class factory, over the given rows (none read yet).
        /// </summary>
        private VMFSystemList SystemList(Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>> source)
        {
            source.Setup(s => s.GetEnumerator()).Returns(() => Enumerable.Empty<object>().GetEnumerator());
            return new VMFSystemList(_factory.Object, List(source.Object), source.Object, null);
        }

        private void Allow(global::Types.Services.Users.UserRights.UserRightItemType right)
        {
            _context.Setup(c => c.User.UserRights.Get(right).Allowed()).Returns(true);
            _context.Setup(c => c.User.UserRights.HasRight(right)).Returns(true);
        }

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
            var answer = new global::System.Threading.ManualResetEventSlim();
            dispatcher.Setup(d => d.GetSystemsRange(installation, It.IsAny<PageIndex>(), It.IsAny<int>(), It.IsAny<Sorting<SystemSortingField>?>(), It.IsAny<Option<string>>()))
                      .Returns(() => { answer.Wait(); return new RangeInformation<ISystem> { Elements = { system.Object }, Total = 1, TotalFiltered = 1 }; });
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().SystemsDispatcher).Returns(dispatcher.Object);
            var opened = new Mock<IOpenedSystemsCollection>();
            _context.Setup(c => c.Systems.OpenedSystems).Returns(opened.Object);
            Allow(global::Types.Services.Users.UserRights.UserRightItemType.OpenCloseSystem);
            var systemContext = Mock.Of<ISystemContext>();
            _factory.Setup(f => f.Services.ApplicationContext.GenerateSystemContext(system.Object, It.IsAny<OpenMethod>())).Returns(systemContext);
            _systems.Setup(s => s.OpenSystem(3, 5)).Returns(system.Object);

            // The list as the frame class factory builds it; the server answers once it is built,
            // so its page is selected after the test listens.
            var source = DataSourceFactory.ForSystems(ArrangementData<SystemSortingField>.Default, Mock.Of<IGeneralExceptionUtils>());
            var list = new VMFSystemList(_factory.Object, List(source), source, dispatcher.Object);
            var selected = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            list.List.DataSource.SelectedItemChanged += (s, e) => selected.TrySetResult(true);
            answer.Set();
            await Task.WhenAny(selected.Task, Task.Delay(60000));

            Assert.Same(system.Object, list.SelectedSystem);
            Assert.Equal("S-5", ((SystemListItemViewModel)list.List.DataSource.SelectedItem).SystemNo);
            list.CmdOpenSystem.Execute(list.CmdParamsOpenSystem);

            opened.Verify(o => o.AddSystem(systemContext), Times.Once);
        }

        /// <summary>
        /// The system opened from the list gets its data container, whose loader reads it section
        /// by section, the sections no server operation serves left out, until it is loaded.
        /// </summary>
        [Fact]
        public void TheSystemOpenedFromTheListIsLoadedSectionBySection()
        {
            var system = System(5);
            system.Setup(s => s.SystemType).Returns(global::Types.Entities.Systems.SystemType.CLIQGo);
            _systems.Setup(s => s.OpenSystem(3, 5)).Returns(system.Object);
            var services = new Mock<IServiceManager> { DefaultValue = DefaultValue.Mock };
            services.Setup(s => s.GetService<IApplicationContextService>()).Returns(_context.Object);
            services.Setup(s => s.GetService<ISystemsService>()).Returns(_systems.Object);
            var information = new Mock<ISystemService>();
            services.Setup(s => s.GetService<ISystemService>(It.IsAny<ISystemContext>())).Returns(information.Object);
            services.Setup(s => s.GetService<ISystemCountersService>(It.IsAny<ISystemContext>())).Returns(Mock.Of<ISystemCountersService>(c => c.LoadSystemCountersAsync() == Task.FromException(new global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException("SystemCountersDispatcher", null))));
            _factory.Setup(f => f.Managers.ServiceManager()).Returns(services.Object);
            Allow(global::Types.Services.Users.UserRights.UserRightItemType.OpenCloseSystem);
            ManagersUtils.SystemContext.ClassFactory = _factory.Object;
            _factory.Setup(f => f.Services.ApplicationContext.GenerateSystemContext(system.Object, It.IsAny<OpenMethod>())).Returns<ISystem, OpenMethod>((s, m) => new ManagersUtils.SystemContext(s, m));
            _factory.Setup(f => f.Managers.DataManager()).Returns(new global::Managers.DataManager.DataManager(_factory.Object));
            _factory.Setup(f => f.Containers.DataContainers.ResolveDataContainer<Interfaces.DataContainers.Specifics.ICLIQGoSystemDataContainer>())
                    .Returns(() => new global::Managers.DataManager.DataContainers.Specifics.CLIQGoSystemDataContainer(_factory.Object));
            var loaded = new TaskCompletionSource<ISystemContext>();
            _messages.Subscribe<MessagesManager.Messages.SystemLoader.EndLoadSystemMessage>(m => loaded.TrySetResult(m.SystemContext));
            var list = SystemList(new Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>>());

            list.List.DataSource.SelectedItem = new SystemListItemViewModel(system.Object);
            list.CmdOpenSystem.Execute(list.CmdParamsOpenSystem);

            Assert.True(loaded.Task.Wait(10000));
            Assert.Same(system.Object, loaded.Task.Result.System);
            information.Verify(i => i.LoadSystemAsync(), Times.Once);
            Assert.Equal(global::Types.DataContainers.SystemLoaders.SystemLoaderSectionStatus.NotStarted, loaded.Task.Result.LoaderProgress.DetailedStatus.SystemCounters);
        }

        [Fact]
        public void TheListsNewSystemCardCreatesTheSystemWithItsCustomerClosesAndTheListReadsItsPageAgain()
        {
            var installation = Mock.Of<IInstallation>(i => i.ID == 3);
            _context.Setup(c => c.Installation.CurrentInstallation).Returns(installation);
            RegisterConfiguredComponent<Interfaces.Entities.General.ICustomer>();
            var created = System(9).Object;
            _systems.Setup(s => s.CreateSystemAsync(It.Is<Interfaces.Services.Replies.INewSystemInformation>(n => n.Project == "Main" && n.IDInstallationCreated == 3),
                                                    It.Is<Interfaces.Services.Replies.INewSystemCustomerInformation>(c => c.DisplayName == "Owner")))
                    .ReturnsAsync(Mock.Of<Interfaces.ServerOperationResults.ICreateSystemResult>(r => r.System == created));
            var source = new Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>>();
            var list = SystemList(source);
            var card = Shows(ViewType.SystemCard, () =>
            {
                var vm = new global::ViewModels.SystemCard.VMSystemCard(_factory.Object, PhoneCodes(), null);
                Assert.True(vm.IsNew);
                vm.System.Project = "Main";
                vm.Customer.DisplayName = "Owner";
                vm.CmdCreateSystemAndCloseCard.Execute(vm.CmdParamsCreateSystemAndCloseCard);
            });

            list.CmdShowNewSystemCard.Execute(list.CmdParamsShowNewSystemCard);

            _views.Verify(v => v.Close(card), Times.Once);
            source.Verify(s => s.Refresh(), Times.Once);
        }

        private static Mock<ISystem> EditableSystem(int id)
        {
            var system = System(id);
            system.SetupProperty(s => s.Project, "Old");
            system.SetupProperty(s => s.Notes, "Kept");
            system.SetupProperty(s => s.RecordVersion, 2);
            return system;
        }

        [Fact]
        public void TheCardBesideTheListSavesAnEditedFieldAndPutsBackARefusedOne()
        {
            var system = EditableSystem(5);
            _systems.Setup(s => s.SetSystemFieldAsync(3, 5, 2, (int)global::Types.Entities.Systems.SystemField.Project, "Old", "New")).ReturnsAsync(3);
            _systems.Setup(s => s.SetSystemFieldAsync(3, 5, 3, (int)global::Types.Entities.Systems.SystemField.Notes, "Kept", "Lost")).ThrowsAsync(new InvalidOperationException());
            var card = new global::ViewModels.Frames.Cards.VMSystemCardInList(_factory.Object, PhoneCodes());
            var source = new Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>>();
            var list = SystemList(source);

            list.List.DataSource.SelectedItem = new SystemListItemViewModel(system.Object);
            Assert.Same(system.Object, card.System);
            card.Project = "New";
            card.Notes = "Lost";

            Assert.Equal(3, system.Object.RecordVersion);
            Assert.Equal("New", card.Project);
            Assert.Equal("Kept", card.Notes);
        }

        [Fact]
        public void ACustomerSearchShowsTheCustomersFoundAndTheSystemsCustomerIsEditedInItsCard()
        {
            var found = Mock.Of<Interfaces.Services.Replies.ISearchCustomerResult>(r => r.DisplayName == "Ann");
            _customers.Setup(c => c.SearchCustomerAsync("Ann")).ReturnsAsync(Mock.Of<Interfaces.Services.Replies.ISearchCustomerResults>(r => r.Results == new System.Collections.ObjectModel.ObservableCollection<Interfaces.Services.Replies.ISearchCustomerResult> { found }));
            global::ViewModels.Customers.VMSearchCustomerResults results = null;
            Shows(ViewType.SearchCustomerResults, () => results = new global::ViewModels.Customers.VMSearchCustomerResults(_parameters));
            Shows(ViewType.SearchCustomer, () =>
            {
                var search = new global::ViewModels.Customers.VMSearchCustomer(_factory.Object) { Filter = "Ann" };
                search.CmdSearchCustomer.Execute(null);
            });
            var customer = new DataModel.General.Customer { ID = 7, DisplayName = "Ann", RecordVersion = 4 };
            var system = EditableSystem(5);
            system.Setup(s => s.Customer).Returns(Option.Some<Interfaces.Entities.General.ICustomer>(customer));
            _customers.Setup(c => c.SetCustomerFieldAsync(3, 7, 4, global::ViewModels.Frames.Cards.VMSystemCardInList.CustomerNameField, "Ann", "Anna", "")).ReturnsAsync(5);
            var card = new global::ViewModels.Frames.Cards.VMSystemCardInList(_factory.Object, PhoneCodes());

            SystemList(new Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>>()).CmdShowSearchCustomer.Execute(null);
            _factory.Object.Managers.ActionManager().SystemsActions.ShowSimpleSystemCard(system.Object, global::Types.General.UIBehaviour.Edit, false, "");
            card.CustomerName = "Anna";

            Assert.Same(found, Assert.Single(results.Results));
            Assert.Equal(5, customer.RecordVersion);
        }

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

        [Fact]
        public void TheListOpensTheGeneratorCardWhichCreatesTheFirstGeneratorAndCloses()
        {
            Allow(global::Types.Services.Users.UserRights.UserRightItemType.Installations);
            var generators = new Mock<ISystemCYMENEXGeneratorService>();
            Singleton(generators.Object);
            RegisterConfiguredComponent<ISystemCYMENEXGenerator>();
            var card = Shows(ViewType.SystemCYMENEXGeneratorCard, () =>
            {
                var vm = new global::ViewModels.SystemCYMENEXGenerator.VMSystemCYMENEXGeneratorCard(_factory.Object);
                Assert.True(vm.IsNew);
                vm.SystemCYMENEXGenerator.Prefix = "AB";
                vm.CmdCreateAndCloseSystemCYMENEXGeneratorCard.Execute(vm.CmdParamsCreateAndCloseSystemCYMENEXGeneratorCard);
            });

            var list = SystemList(new Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>>());

            list.CmdShowSystemCYMENEXGeneratorCard.Execute(list.CmdParamsShowSystemCYMENEXGeneratorCard);

            generators.Verify(g => g.InitializeSystemCYMENEXGeneratorAsync(It.Is<ISystemCYMENEXGenerator>(x => x.Prefix == "AB")), Times.Once);
            _views.Verify(v => v.Close(card), Times.Once);
        }

        [Fact]
        public async Task TheSystemCountersOfAnOpenedSystemAreThoseOfItsContext()
        {
            RegisterConfiguredComponent<ISystemCountersService>();
            var counters = new Mock<Interfaces.DataContainers.EntityContainers.Specifics.System.ISystemCountersEntityContainer>();
            counters.Setup(c => c.GetNextIDCylinderAsync()).ReturnsAsync(12);
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<Interfaces.DataContainers.EntityContainers.Specifics.System.ISystemCountersEntityContainer>()).Returns(counters.Object);

            var service = _factory.Object.Managers.ServiceManager().GetService<ISystemCountersService>(context.Object);

            Assert.Equal(12, await service.GetNextIDCylinderAsync());
        }

        [Fact]
        public void TheListExportsTheSIQFileOfTheSelectedOpenedSystemWhereTheUserChooses()
        {
            RegisterConfiguredComponent<IDiagnosticsService>();
            var system = System(5);
            var diagnostics = new Mock<Interfaces.DataContainers.EntityContainers.Specifics.IDiagnosticsEntityContainer>();
            diagnostics.Setup(d => d.GetSIQFileAsync(3, 5)).ReturnsAsync(new byte[] { 1, 2, 3 });
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.DataContainer.GetEntityContainer<Interfaces.DataContainers.EntityContainers.Specifics.IDiagnosticsEntityContainer>()).Returns(diagnostics.Object);
            _context.Setup(c => c.Systems.OpenedSystems.GetSystemContextByIDSystem(5)).Returns(context.Object);
            var file = new MemoryStream();
            var save = new Mock<Interfaces.IO.ISaveDialog>();
            save.Setup(d => d.SaveFileDialog()).Returns("system.siq");
            save.Setup(d => d.OpenBinaryWriter("system.siq")).Returns(new BinaryWriter(file));
            _factory.Setup(f => f.Dialogs.GenerateSaveDialog()).Returns(save.Object);
            var list = SystemList(new Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>>());

            list.List.DataSource.SelectedItem = new SystemListItemViewModel(system.Object);
            list.CmdExportSIQFile.Execute(list.CmdParamsExportSIQFile);

            Assert.Equal(new byte[] { 1, 2, 3 }, file.ToArray());
        }

        [Fact]
        public void TheListOpensTheSystemOfTheIDCardSwiped()
        {
            Allow(global::Types.Services.Users.UserRights.UserRightItemType.OpenCloseSystem);
            var system = System(5);
            _systems.Setup(s => s.OpenSystemByIDCard("0042", 2)).ReturnsAsync(Mock.Of<Interfaces.ServerOperationResults.IOpenSystemByIDCardResult>(r => r.System == system.Object));
            var opened = new Mock<IOpenedSystemsCollection>();
            _context.Setup(c => c.Systems.OpenedSystems).Returns(opened.Object);
            var systemContext = Mock.Of<ISystemContext>();
            _factory.Setup(f => f.Services.ApplicationContext.GenerateSystemContext(system.Object, It.IsAny<OpenMethod>())).Returns(systemContext);
            Shows(ViewType.MagneticCardSwipeOrTypeIn, () =>
            {
                var swipe = new global::ViewModels.MagneticCard.VMSwipeMagneticCard(_parameters) { IDCardNo = "0042", CardVersion = 2 };
                swipe.CmdCloseMagneticCardSwipeOrTypeIn.Execute(swipe.CmdParamsCloseMagneticCardSwipeOrTypeIn);
            });
            var list = SystemList(new Mock<IArrangeableDataSource<ArrangementData<SystemSortingField>>>());

            list.CmdOpenSystemWithMagneticCard.Execute(null);

            opened.Verify(o => o.AddSystem(systemContext), Times.Once);
        }
    }
}
