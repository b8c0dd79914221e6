using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using Actions;
using Actions.AAKeys;
using Actions.System.SubActions;
using Commands.AAKeyList;
using Commands.Base;
using Commands.CKeyList;
using Commands.CmdParameters.Lists.CKeyList;
using Commands.CmdParameters.Lists.KeyList;
using Commands.KeyList;
using Commands.Systems;
using Heimdal.ClassFactories.Parts;
using Heimdal.ClassFactories.Parts.Containers;
using Interfaces.Actions;
using Interfaces.Actions.AAKeysActions;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using Interfaces.DataContainers.EntityContainers.Specifics.System;
using Interfaces.Entities.General;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.Commands;
using Interfaces.UI.ContextOptions;
using IoCContainer;
using Managers.ServicesManager;
using Messages.KeyList;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.General;
using MessagesManager.Messages.Dialogs;
using Moq;
using OnlineSOs.Enumerations.AAKeys;
using OnlineSOs.Enumerations.CKeys;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using OnlineSOUtils.Conversions;
using Optional;
using ParametersManager.Parameters.Admintool;
using Types.Entities.Systems;
using Types.Entities.Users;
using Types.Views;
using UIModel.EntityRanges;
using ViewModels.AAKeyCard;
using ViewModels.ElecKeyCard;
using ViewModels.Frames;
using ViewModels.Frames.KeyGroupList;
using ViewModels.Frames.KeyList;
using ViewModels.Groups;
using ViewModels.Users;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The key jobs from their view models down: the commands the configuration registers, the
    /// action manager with its system actions, and the services, mocked where the job leaves the
    /// program's own code.
    /// </summary>
    [Collection("IoC")]
    public class KeyJobsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IApplicationContextService> _context = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<ISystemContext> _system = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IParameterManager> _parameters = new Mock<IParameterManager>();
        private readonly global::Managers.MessagesManager.MessageManager _messages;

        public KeyJobsTests()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            RegisterConfiguredCommands();
            IoC.RegisterComponent(typeof(IElectronicKeysActions), typeof(ElectronicKeysActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IKeyGroupsActions), typeof(KeyGroupsActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(ICKeysActions), typeof(CKeysActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IAAKeysActions), typeof(AAKeysActions), InstancingMode.Instanced);

            _factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((Interfaces.Misc.IDispatcher)null);
            _messages = new global::Managers.MessagesManager.MessageManager(_factory.Object);
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters.Object);
            _factory.Setup(f => f.Actions).Returns(new ClassFactoryActions(null));
            _factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            _factory.Setup(f => f.Managers.ActionManager()).Returns(new ActionManager(_factory.Object));
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(_context.Object);
            _context.Setup(c => c.Systems.OpenedSystems.ActiveSystem).Returns(_system.Object);
            _system.Setup(s => s.ID).Returns(5);
            _system.Setup(s => s.System.ID).Returns(5);
            _system.Setup(s => s.System.IsImported).Returns(false);
            _system.Setup(s => s.System.SystemType).Returns(SystemType.StandardCLIQ);
            CmdBase.ClassFactory = _factory.Object;
            CmdBase.WPFCommandManager = Mock.Of<IWPFCommandManager>();
            global::ExceptionUtils.GeneralExceptionUtilsFacade.ClassFactory = _factory.Object;
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        /// <summary>
        /// Registers the commands and parameters the configuration names, as its loader does.
        /// </summary>
        private static void RegisterConfiguredCommands()
        {
            Type[] types;
            try { types = typeof(CmdBase).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            var registerer = new CommandManager.CommandRegisterer();
            foreach (string tag in new[] { "Command", "CommandParameter" })
            {
                foreach (XmlElement node in doc.GetElementsByTagName(tag))
                {
                    registerer.RegisterCommand(types.Single(t => t.Name == node.InnerText && typeof(System.Windows.Input.ICommand).IsAssignableFrom(t) == (tag == "Command")));
                }
            }
        }

        /// <summary>
        /// A load still running is cancelled through the container's own dispatcher; the
        /// transceiver has no mechanical keys dispatcher to ask.
        /// </summary>
        [Fact]
        public void ClearingTheKeyAndGroupContainersCancelsTheirOwnRunningLoads()
        {
            var transceiver = new Mock<Interfaces.Communication.ITransceiver> { DefaultValue = DefaultValue.Mock };
            transceiver.Setup(t => t.MechanicalKeysDispatcher).Throws(new global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException("MechanicalKeysDispatcher"));
            transceiver.Setup(t => t.ElectronicKeysDispatcher.GetAllElectronicKeysByIDSystemAsync(It.IsAny<int>(), It.IsAny<int>())).Returns(new TaskCompletionSource<Interfaces.Collections.IEntityList<IElectronicKey>>().Task);
            transceiver.Setup(t => t.KeyGroupsDispatcher.GetAllKeyGroupsByIDSystemAsync(It.IsAny<int>(), It.IsAny<int>())).Returns(new TaskCompletionSource<Interfaces.Collections.IEntityList<IKeyGroup>>().Task);
            _factory.Setup(f => f.General.Communications.GenerateTransceiver()).Returns(transceiver.Object);
            var keys = new global::Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred.DeferredElectronicKeysEntityContainer(_factory.Object) { SystemContext = _system.Object };
            var groups = new global::Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred.DeferredKeyGroupsEntityContainer(_factory.Object) { SystemContext = _system.Object };

            _ = keys.LoadElectronicKeysAsync();
            _ = groups.LoadKeyGroupsAsync();
            keys.ClearData();
            groups.ClearData();

            transceiver.Verify(t => t.ElectronicKeysDispatcher.CancelLoad(), Times.Once);
            transceiver.Verify(t => t.KeyGroupsDispatcher.CancelLoad(), Times.Once);
        }

        /// <summary>
        /// No contract operation serves mechanical keys: their load ends without them, and the
        /// container, left unloaded, clears without a load to cancel.
        /// </summary>
        [Fact]
        public async Task MechanicalKeysWithoutADispatcherEndTheirLoadAndLetTheSystemClose()
        {
            var transceiver = new Mock<Interfaces.Communication.ITransceiver>();
            transceiver.Setup(t => t.MechanicalKeysDispatcher).Throws(new global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException("MechanicalKeysDispatcher"));
            _factory.Setup(f => f.General.Communications.GenerateTransceiver()).Returns(transceiver.Object);
            var container = new global::Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred.DeferredMechanicalKeysEntityContainer(_factory.Object) { SystemContext = _system.Object };
            _system.Setup(s => s.DataContainer.GetEntityContainer<IMechanicalKeysEntityContainer>()).Returns(container);
            IoC.RegisterComponent(typeof(IMechanicalKeysService), typeof(global::MechanicalKeysServices.MechanicalKeysService), InstancingMode.Instanced);

            await new ServiceManager().GetService<IMechanicalKeysService>(_system.Object).LoadMechanicalKeys();
            container.ClearData();

            transceiver.Verify(t => t.MechanicalKeysDispatcher, Times.Once);
        }

        /// <summary>
        /// A read of the electronic keys that fails comes back to the caller that asked for them,
        /// and the next load reads them again.
        /// </summary>
        [Fact]
        public async Task AnElectronicKeysLoadThatFailsComesBackToItsCallerAndTheNextLoadReadsAgain()
        {
            var dispatcher = new Mock<IElectronicKeysTransceiverDispatcher>();
            var keysRead = new Mock<Interfaces.Collections.IEntityList<IElectronicKey>>().Object;
            dispatcher.SetupSequence(d => d.GetAllElectronicKeysByIDSystemAsync(It.IsAny<int>(), 5))
                .Returns(Task.FromException<Interfaces.Collections.IEntityList<IElectronicKey>>(new TimeoutException()))
                .Returns(Task.FromResult(keysRead));
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().ElectronicKeysDispatcher).Returns(dispatcher.Object);
            var keys = new global::Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred.DeferredElectronicKeysEntityContainer(_factory.Object) { SystemContext = _system.Object };

            await Assert.ThrowsAsync<TimeoutException>(() => keys.CheckDataIsLoaded());
            await keys.LoadElectronicKeysAsync();

            Assert.Same(keysRead, keys.DataList);
        }

        /// <summary>
        /// Without a key groups dispatcher each load of the groups fails at once; the next caller
        /// meets the same failure instead of waiting for a load that never started.
        /// </summary>
        [Fact]
        public async Task AKeyGroupsLoadWithoutADispatcherFailsTheNextCallerTooInsteadOfHangingIt()
        {
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().KeyGroupsDispatcher).Throws(new global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException("KeyGroupsDispatcher"));
            var groups = new global::Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred.DeferredKeyGroupsEntityContainer(_factory.Object) { SystemContext = _system.Object };

            await Assert.ThrowsAsync<global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException>(() => groups.CheckDataIsLoaded());
            Task next = Task.Run(() => groups.LoadKeyGroupsAsync());

            Assert.Same(next, await Task.WhenAny(next, Task.Delay(5000)));
            await Assert.ThrowsAsync<global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException>(() => next);
        }

        /// <summary>
        /// The transceiver holds no local PDs or system counters dispatcher, and no operation reads
        /// all mechanical positions: each container's check that its data is loaded hands that
        /// failure back to its caller instead of raising it where no caller can catch it.
        /// </summary>
        [Fact]
        public async Task TheLoadedChecksOfContainersNoOperationLoadsHandTheFailureBackToTheirCaller()
        {
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().LocalPDsDispatcher).Throws(new global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException("LocalPDsDispatcher"));
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().SystemCountersDispatcher).Throws(new global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException("SystemCountersDispatcher"));
            _factory.Setup(f => f.General.Communications.GenerateTransceiver().MechanicalPositionsDispatcher.GetAllMechanicalPositionsByIDSystemAsync(It.IsAny<int>(), It.IsAny<int>())).Throws(new NotSupportedException());

            await Assert.ThrowsAsync<global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException>(() => new global::Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred.DeferredLocalPDsEntityContainer(_factory.Object) { SystemContext = _system.Object }.CheckDataIsLoaded());
            await Assert.ThrowsAsync<global::CustomExceptions.General.Transceivers.DispatcherNotLoadedException>(() => new global::Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred.DeferredSystemCountersEntityContainer(_factory.Object) { SystemContext = _system.Object }.CheckDataIsLoaded());
            await Assert.ThrowsAsync<NotSupportedException>(() => new global::Managers.DataManager.DataContainers.EntityContainers.Specifics.System.Deferred.DeferredMechanicalPositionsEntityContainer(_factory.Object) { SystemContext = _system.Object }.CheckDataIsLoaded());
        }
    }
}
