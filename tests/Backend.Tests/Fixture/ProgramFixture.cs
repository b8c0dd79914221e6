using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Alvelio;
using Alvelio.ViewModels;
using CLIQ_Express;
using CLIQAPI.Exceptions.LocalPD;
using ContextOptionsService.UserAuthorization;
using CustomExceptions.General.IoC.IoCLoader.Base;
using ExceptionUtils;
using Heimdal;
using Heimdal.Utils;
using Backend.Tests.Collections;
using Castle.DynamicProxy;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.General;
using Interfaces.ClassFactory.Parts;
using Interfaces.Collections;
using Interfaces.Controls;
using Interfaces.Entities.Base;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.IO;
using Interfaces.Misc;
using Interfaces.PDCommandProcessor;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using IoCContainer;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.UI.Commands;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Moq;
using Strings;
using Types.General;
using Types.Views;

namespace Backend.Tests.Fixture
{
    /// <summary>
    /// The program as ApplicationController.Start and StartServices build it, for a test's job:
    /// make one per test (`using var program = new ProgramFixture();`, or a field disposed by the
    /// test class), set the server's answers on `program.Contract&lt;I...ServiceContract&gt;()`
    /// (Moq, shared by every dispatcher of the program's own online transceiver), get view models
    /// and commands from the container (`program.Resolve&lt;VM...&gt;()`, `program.MainWindow()`)
    /// or from the frames and views the program generates (`program.Views`, `program.Frames`:
    /// `OnShow`/`OnFrame` say which view model a view or frame type holds and how a modal view is
    /// answered), run the command, then assert on the view model and `Verify` the contract. Signing
    /// in goes through the security token and users contracts' answers, as any other job. WPF does
    /// not load here: the views, frames and selectors register as far as they load, the class
    /// factory's Views and Frames hold the faked WPF objects (the program's view and frame managers
    /// run over them), an entity list's view is the plain list of its items, a list gets no row
    /// template or style selectors, the UI dispatcher runs inline, the save dialog
    /// (`program.SaveDialog`) stands for the file chosen and the device service (`program.Device`)
    /// for the device API on the serial port; what reads the port manager itself (the diagnostics
    /// report) meets the device a `FakeSerialPort` puts at the port. `ProgramFixture.Until` waits
    /// for what a job ends on another thread.
    /// Under Mono a class holding WPF members (VMReportViewer, DesktopAlertManager, SaveDialog) must
    /// never be made or tested for assignability: once it fails to load, it is out of the
    /// program's types for the rest of the run, and every later fixture fails to load.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public const InstallationType ProgramType = InstallationType.ReleaseBranch;
        private readonly Dictionary<Type, Mock> _contracts = new Dictionary<Type, Mock>();
        private readonly string _directory = Directory.GetCurrentDirectory();
        private readonly List<Action> _restoreHolders = new List<Action>();
        private static readonly FieldInfo[] ContainerState = typeof(IoC).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
        private readonly object[] _containerBefore;
        // The general exception handler keeps the one it makes first, from the factory then set: the
        // program's is made from the program's factory, and the one before is given back.
        private static readonly FieldInfo ExceptionUtils = typeof(GeneralExceptionUtilsFacade).GetField("Impl", BindingFlags.Static | BindingFlags.NonPublic);
        private readonly object _exceptionUtilsBefore;
        private readonly int _busyBefore = OthersBusy;
        private static ProgramFixture _current;

        public IClassFactory ClassFactory { get; }
        public FakeViews Views { get; } = new FakeViews();
        public FakeFrames Frames { get; } = new FakeFrames();
        public Mock<ICLIQAPIService> Device { get; } = new Mock<ICLIQAPIService>();
        public Mock<ISaveDialog> SaveDialog { get; } = new Mock<ISaveDialog>();

        public ProgramFixture()
        {
            // The program's container stands apart from what tests before it registered, which
            // is given back once this test is over.
            _containerBefore = ContainerState.Select(f => f.GetValue(null)).ToArray();
            _exceptionUtilsBefore = ExceptionUtils.GetValue(null);
            ExceptionUtils.SetValue(null, new Lazy<IGeneralExceptionUtils>(() => GeneralExceptionUtilsFacade.ClassFactory.CreateExceptionUtils()));
            foreach (FieldInfo field in ContainerState)
                field.SetValue(null, field.FieldType == typeof(string) ? null : Activator.CreateInstance(field.FieldType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    field.FieldType.Name == "IoCComponentGroup" ? new object[] { "" } : new object[0], null));
            // As AppCommon does before the start: the loader reads the program beside it.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            var strings = new CliqExpressStrings(() => StringHelper.GetStringGroups(CliqUserLanguageProfile.Default));
            var exceptionTranslations = new CliqExpressExceptionTranslations();

            var loader = new IoCLoader(ApplicationController.IoCConfigurationFile);
            loader.LoadComponents();
            ClassFactory = IoC.Resolve<IClassFactory>(new IoCParameterData(new object[]
            {
                "exceptionTypeTranslations", exceptionTranslations,
                "programDependentStrings", strings
            }));
            SetField(ClassFactory, "_Views", Views);
            SetField(ClassFactory, "_Frames", Frames);
            // A list's selectors of row templates and styles are WPF's: a list gets none.
            SetField(ClassFactory, "_DataTemplateSelectors", Mock.Of<IClassFactoryDataTemplateSelectors>());
            SetField(ClassFactory, "_StyleSelectors", Mock.Of<IClassFactoryStyleSelectors>());
            ClassFactory.General.Collections = new PlainCollections();
            SetField(ClassFactory, "_Entities", new PlainEntityViews(ClassFactory.Entities));
            Register<IDispatcher>(new InlineDispatcher());
            Register(Mock.Of<IWPFCommandManager>());
            // Windows both, never made (see above).
            Register(Mock.Of<IDesktopAlertManager>());
            Register(SaveDialog.Object);
            Device.Setup(d => d.TryToAutoDetect()).Throws(new CLIQAPILocalPDCannotBeAutodetectedException());
            Register(Device.Object);
            Register(Languages());

            loader.LoadViewModels();
            AsFarAsItLoads(loader.LoadViews);
            AsFarAsItLoads(loader.LoadFrames);
            loader.LoadCommands();
            AsFarAsItLoads(loader.LoadTemplateSelectors);
            AsFarAsItLoads(loader.LoadControlTemplateSelectors);
            AsFarAsItLoads(loader.LoadStyleSelectors);
            AsFarAsItLoads(loader.LoadCellStyleSelectors);
            loader.RegisterComponentsForInstallation(ProgramType);

            ResolveStaticDependencies();
            Context.Installation.ProgramType = ProgramType;
            DefaultDataContainersLoader.LoadDefaultDataContainers(ClassFactory);
            DefaultDataContainersLoader.LoadSpecificsDataContainers(ClassFactory, ProgramType);
            new ApplicationController(exceptionTranslations, ProgramType, strings).StartServices(ClassFactory);
            FakeContractClients();
            ContextOptionCommandsLoader.LoadContextOptionCommands(ClassFactory);
            _current = this;
        }

        /// <summary>
        /// The languages hold WPF images: the program's texts are those its languages service
        /// sets for English.
        /// </summary>
        private static ILanguagesService Languages()
        {
            var translations = IoC.Resolve<ITranslations>();
            var texts = global::LanguagesService.LanguagesService.Create(translations);
            texts.GetType().GetMethod("UpdateLabels", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(texts, new object[] { "en", translations });
            var languages = new Mock<ILanguagesService>();
            languages.Setup(l => l.LoadLanguagesAsync()).Returns(Task.CompletedTask);
            languages.Setup(l => l.GetCurrentLanguageLocalizable()).Returns("en");
            languages.Setup(l => l.StringGroups).Returns(texts.StringGroups);
            languages.Setup(l => l.InvariantStringGroups).Returns(texts.InvariantStringGroups);
            return languages.Object;
        }

        public IApplicationContextService Context => Service<IApplicationContextService>();

        public TService Service<TService>() => ClassFactory.Managers.ServiceManager().GetService<TService>();

        public T Resolve<T>() => IoC.Resolve<T>();

        /// <summary>
        /// The server's side of a contract: every client of that contract the program's
        /// dispatchers call.
        /// </summary>
        public Mock<TContract> Contract<TContract>() where TContract : class => (Mock<TContract>)Contract(typeof(TContract));

        private Mock Contract(Type contract)
        {
            if (!_contracts.TryGetValue(contract, out Mock mock))
                _contracts[contract] = mock = (Mock)Activator.CreateInstance(typeof(Mock<>).MakeGenericType(contract));
            return mock;
        }

        /// <summary>
        /// Waits up to ten seconds for what a job ends with on another thread (read as the UI
        /// thread reads it, between the dispatcher's runs), then until the program's other
        /// threads have settled.
        /// </summary>
        public static async Task Until(Func<bool> done)
        {
            bool Done()
            {
                lock (InlineDispatcher.UIThread)
                    return done();
            }
            for (int i = 0; i < 1000 && !Done(); i++)
                await Task.Delay(10);
            Xunit.Assert.True(Done());
            _current?.Settled();
        }

        /// <summary>
        /// The main window's view model, as the class factory's views build it for the start.
        /// </summary>
        public VMMain_CLIQExpressDesktop MainWindow()
        {
            var authorizations = new UserAuthorizationFactory(Context);
            return new VMMain_CLIQExpressDesktop(ClassFactory, new InstallationListUserAuthorizationFactory(authorizations), new AdministrationMenuUserAuthorizationFactory(authorizations));
        }

        /// <summary>
        /// The contract clients stand where each dispatcher of the connected transceiver keeps
        /// the client it would build from the endpoint manager on first use. A dispatcher that
        /// keeps a WCF client class (key accesses) keeps one whose channel to the server is the
        /// contract's.
        /// </summary>
        private void FakeContractClients()
        {
            object transceiver = ClassFactory.General.Communications.GenerateTransceiver();
            foreach (object dispatcher in Fields(transceiver.GetType()).Select(f => f.GetValue(transceiver)).Where(d => d != null))
                foreach (FieldInfo field in Fields(dispatcher.GetType()))
                    if (IsContract(field.FieldType))
                        field.SetValue(dispatcher, Contract(field.FieldType).Object);
                    else if (ContractOfClient(field.FieldType) is Type contract)
                        field.SetValue(dispatcher, new ProxyGenerator().CreateClassProxy(field.FieldType, new object[] { new BasicHttpBinding(), new EndpointAddress("http://localhost/") },
                            new Channel(Contract(contract))));
        }

        private static bool IsContract(Type type) => type.IsInterface
            && (type == typeof(IMulticommandResultsServiceClient) || type.Namespace.StartsWith("Transceivers.Online.") && type.Name.EndsWith("ServiceContract"));

        private static Type ContractOfClient(Type type)
        {
            for (; type != null && type.IsClass; type = type.BaseType)
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ClientBase<>))
                    return type.GetGenericArguments()[0];
            return null;
        }

        /// <summary>
        /// The channel a WCF client class makes to call the server through.
        /// </summary>
        private sealed class Channel : IInterceptor
        {
            private readonly object _contract;

            public Channel(Mock contract)
            {
                contract.As<IClientChannel>();
                _contract = contract.Object;
            }

            public void Intercept(Castle.DynamicProxy.IInvocation invocation)
            {
                if (invocation.Method.Name == "CreateChannel")
                    invocation.ReturnValue = _contract;
                else
                    invocation.Proceed();
            }
        }

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != null; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return field;
        }

        private static void SetField(object target, string name, object value) =>
            (target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) ?? throw new MissingFieldException(target.GetType().Name, name)).SetValue(target, value);

        /// <summary>
        /// StaticDependencyResolver's own list of static holders, read from its code, each given
        /// what the start gives it; a holder that is a WPF control does not load here.
        /// </summary>
        private void ResolveStaticDependencies()
        {
            Type resolver = typeof(StaticDependencyResolver);
            var code = ModuleDefinition.ReadModule(resolver.Assembly.Location).GetType(resolver.FullName).Methods
                .Single(m => m.Name == nameof(StaticDependencyResolver.ResolveStaticDependencies)).Body.Instructions;
            var forgotten = new HashSet<Type>();
            foreach (MemberReference holder in code.Where(i => i.OpCode == OpCodes.Stsfld || i.OpCode == OpCodes.Call && ((MethodReference)i.Operand).Name.StartsWith("set_")).Select(i => i.Operand))
            {
                try
                {
                    Type type = resolver.Assembly.GetType(holder.DeclaringType.FullName.Replace('/', '+'), true);
                    if (forgotten.Add(type))
                        ForgetReads(type);
                    if (holder is FieldReference)
                        Hold(type.GetField(holder.Name).GetValue(null), v => type.GetField(holder.Name).SetValue(null, v), type.GetField(holder.Name).FieldType);
                    else
                        Hold(type.GetProperty(holder.Name.Substring(4)).GetValue(null), v => type.GetProperty(holder.Name.Substring(4)).SetValue(null, v), type.GetProperty(holder.Name.Substring(4)).PropertyType);
                }
                catch (TypeLoadException) { }
            }
        }

        /// <summary>
        /// What a holder's type keeps of what it read through its holder (the context service
        /// UserRightsUtils reads once) is read anew from the program's, and given back after.
        /// </summary>
        private void ForgetReads(Type type)
        {
            foreach (FieldInfo read in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && f.FieldType.IsInterface))
            {
                object before = read.GetValue(null);
                read.SetValue(null, null);
                _restoreHolders.Add(() => read.SetValue(null, before));
            }
        }

        /// <summary>
        /// A static holder takes what the container gives; what it held before is given back once
        /// the test is over, so tests that run later find the holders as they were.
        /// </summary>
        private void Hold(object before, Action<object> set, Type type)
        {
            set(Resolve(type));
            _restoreHolders.Add(() => set(before));
        }

        private static object Resolve(Type type) => typeof(IoC).GetMethod(nameof(IoC.Resolve), Type.EmptyTypes).MakeGenericMethod(type).Invoke(null, null);

        /// <summary>
        /// The shared instance the container hands out for the interface from now on.
        /// </summary>
        public void Register<TInterface>(TInterface instance)
        {
            IoC.UnregisterComponent<TInterface>();
            IoC.RegisterComponent(typeof(TInterface), instance.GetType(), InstancingMode.Singleton).SingletonInstance = instance;
        }

        /// <summary>
        /// The views, frames and selectors register until the first that does not load without
        /// WPF; the types that the installation adds on top are read only once each part has run.
        /// </summary>
        private static void AsFarAsItLoads(Action load)
        {
            try { load(); }
            catch (IOCLoaderException) { }
        }

        private static int Busy
        {
            get
            {
                ThreadPool.GetMaxThreads(out int max, out _);
                ThreadPool.GetAvailableThreads(out int available, out _);
                return max - available;
            }
        }

        private static int OthersBusy => Busy - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);

        /// <summary>
        /// Waits up to five seconds until what the program runs on other threads has ended (no
        /// more of the pool's threads busy than when the test began, for a tenth of a second):
        /// what a job goes on with after the step awaited, or after the test, reaches neither the
        /// test's next step nor the next test.
        /// </summary>
        private void Settled()
        {
            for (int i = 0, quiet = 0; i < 500 && quiet < 10; i++)
            {
                quiet = OthersBusy <= _busyBefore ? quiet + 1 : 0;
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            Settled();
            _current = null;
            _restoreHolders.ForEach(restore => restore());
            for (int i = 0; i < ContainerState.Length; i++)
                ContainerState[i].SetValue(null, _containerBefore[i]);
            ExceptionUtils.SetValue(null, _exceptionUtilsBefore);
            Directory.SetCurrentDirectory(_directory);
        }

        /// <summary>
        /// The UI thread's dispatcher: what the program hands it runs at once, on the caller's
        /// thread, but one at a time, as on the one UI thread (a test's checks wait for it too).
        /// </summary>
        private sealed class InlineDispatcher : IDispatcher
        {
            public static readonly object UIThread = new object();

            public void RunAsync<T>(Action<T> action, object[] parameters) => RunSync(action, parameters);

            public void RunSync<T>(Action<T> action, object[] parameters)
            {
                lock (UIThread)
                    action((T)parameters[0]);
            }
        }

        /// <summary>
        /// The class factory's entities, whose view of an entity list is a WPF collection view:
        /// here, the list's items that its filter lets through, in the list's order.
        /// </summary>
        private sealed class PlainEntityViews : IClassFactoryEntities
        {
            private readonly IClassFactoryEntities _entities;

            public PlainEntityViews(IClassFactoryEntities entities) => _entities = entities;

            public T GenerateEntity<T>() => _entities.GenerateEntity<T>();

            public IEntityList<T> GenerateEntityList<T>() => _entities.GenerateEntityList<T>();

            public IEntityCompositeList<T> GenerateEntityCompositeList<T>() => _entities.GenerateEntityCompositeList<T>();

            public IEntityView<T> GenerateEntityView<T>(IEntityList<T> entityList) => new PlainEntityView<T>(entityList);

            public IEntityLockings GenerateEntityLockings() => _entities.GenerateEntityLockings();

            public IEntityLockings GenerateEntityLockings(ISystem system) => _entities.GenerateEntityLockings(system);
        }

        private sealed class PlainEntityView<T> : IEntityView<T>
        {
            private readonly IEntityList<T> _list;
            private Func<object, object, bool> _filter = (item, args) => true;
            private object _filterArgs;

            public PlainEntityView(IEntityList<T> list) => _list = list;

            private List<T> Shown => _list.DataSource.Where(item => _filter(item, _filterArgs)).ToList();

            public object Source => _list.DataSource;

            public int Count() => Shown.Count;

            public T Get(int index) => Shown[index - 1];

            public T GetByID(int id) => Shown.Single(item => ((IEntitySimpleIdentifiable)item).ID == id);

            public void SetFilter(Func<object, object, bool> filterLogic, object filterArgs) => (_filter, _filterArgs) = (filterLogic, filterArgs);
        }

        private sealed class PlainCollections : IClassFactoryGeneralCollections
        {
            public IDispatchingObservableCollection<T> GenerateDispatchingObservableCollection<T>() => new UICollection<T>();
        }

        /// <summary>
        /// The dispatching collection's changes run on the UI thread, as the desktop's do.
        /// </summary>
        private sealed class UICollection<T> : PlainCollection<T>
        {
            protected override void InsertItem(int index, T item) { lock (InlineDispatcher.UIThread) base.InsertItem(index, item); }
            protected override void RemoveItem(int index) { lock (InlineDispatcher.UIThread) base.RemoveItem(index); }
            protected override void SetItem(int index, T item) { lock (InlineDispatcher.UIThread) base.SetItem(index, item); }
            protected override void ClearItems() { lock (InlineDispatcher.UIThread) base.ClearItems(); }
            protected override void MoveItem(int oldIndex, int newIndex) { lock (InlineDispatcher.UIThread) base.MoveItem(oldIndex, newIndex); }
        }
    }
}
