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
using Interfaces.Services.IO.LanguagesService;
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
        /// The key list frame and its panels hold WPF controls, which do not load here: the list is
        /// followed from the command that shows it to the commands its panels create.
        /// </summary>
        [Fact]
        public void TheKeyListOfAnOpenCliqGoSystemIsShownAndCreatesAKeyWithoutAGroup()
        {
            _system.Setup(s => s.System.SystemType).Returns(SystemType.CLIQGo);
            var keys = new Mock<IElectronicKeysService>();
            _system.Setup(s => s.ServicesCache.ElectronicKeysService).Returns(keys.Object);
            IoC.RegisterComponent(typeof(ICustomizationActions), typeof(global::Actions.Customization.CustomizationActions), InstancingMode.Instanced);
            FrameType shown = FrameType.None;
            _messages.Subscribe<ShowFrameMessage>(m => shown = m.FrameType);

            new CmdShowKeyList().Execute(null);
            _factory.Object.Commands.ResolveCommand<CmdShowExpandElementsCard>();
            var create = new CmdParamsCreateNewKey { SystemContext = _system.Object };
            Assert.True(new CmdCreateNewKey().CanExecute(create));
            new CmdCreateNewKey().Execute(create);

            Assert.Equal(FrameType.KeyList, shown);
            keys.Verify(k => k.CreateNewCLIQGOElectronicKeyAsync(), Times.Once);
            keys.Verify(k => k.CreateNewElectronicKeyAsync(It.IsAny<int>()), Times.Never);
        }

        [Fact]
        public void AnEditedKeyNameIsSavedAndARefusedEditPutsTheStoredNameBack()
        {
            var key = new Mock<IElectronicKey>();
            key.SetupProperty(k => k.Name, "Old");
            key.Setup(k => k.ID).Returns(7);
            key.SetupProperty(k => k.RecordVersion, 3);
            var keys = new Mock<IElectronicKeysService>();
            keys.Setup(k => k.GetElectronicKeyByID(7)).Returns(key.Object);
            keys.Setup(k => k.SetElectronicKeyFieldAsync(7, 3, 1, "Old", "New")).ReturnsAsync(4);
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IElectronicKeysService>(_system.Object)).Returns(keys.Object);
            _system.Setup(s => s.ServicesCache.ElectronicKeysService).Returns(keys.Object);
            var card = new VMElecKeyCard(_factory.Object, Option.None<IContextOptionCommand>(), Option.None<IContextOptionCommand>());

            _messages.Process(new ShowSimpleKeyCardInListMessage(7, global::Types.KeyList.KeyListItemType.Key, global::Types.General.UIBehaviour.Preview));
            card.Name = "New";

            keys.Verify(k => k.SetElectronicKeyFieldAsync(7, 3, 1, "Old", "New"), Times.Once);
            Assert.Equal(4, key.Object.RecordVersion);
            _messages.Process(new ElecKeyFieldCancelUpdateMessage(1, "Old"));
            Assert.Equal("Old", card.Name);
        }

        /// <summary>
        /// The key list's delete hands its selected key to the system's key actions.
        /// </summary>
        [Fact]
        public async Task ADeletedKeyIsDeletedInTheOpenSystemAndAnnouncedToTheList()
        {
            var keys = new Mock<IElectronicKeysService>();
            _system.Setup(s => s.ServicesCache.ElectronicKeysService).Returns(keys.Object);
            var key = new global::Types.Programming.ProgrammingElectronicKey(7, false, 2);
            global::Types.Programming.ProgrammingElectronicKey? announced = null;
            _messages.Subscribe<global::MessagesManager.Messages.ElectronicKey.ElectronicKeyDeletedMessage>(m => announced = m.Key);

            await _factory.Object.Managers.ActionManager().SystemActions(_system.Object).ElectronicKeysActions.DeleteElectronicKeyAsync(key);

            keys.Verify(k => k.DeleteElectronicKeyAsync(7), Times.Once);
            Assert.Equal(key, announced);
        }

        /// <summary>
        /// The key groups list offers the create option's command with the open system.
        /// </summary>
        [Fact]
        public void TheCreateGroupCommandCreatesAKeyGroupInTheOpenSystem()
        {
            var groups = new Mock<IKeyGroupsService>();
            _system.Setup(s => s.ServicesCache.KeyGroupsService).Returns(groups.Object);

            _factory.Object.Commands.ResolveCommand<CmdCreateNewKeyGroup>().Execute(new CmdParamsCreateNewKeyGroup { SystemContext = _system.Object });

            groups.Verify(g => g.CreateKeyGroupAsync(), Times.Once);
        }

        [Fact]
        public void AnEditedKeyGroupNameIsSavedThroughTheKeyGroupActions()
        {
            var group = new Mock<IKeyGroup>();
            group.SetupProperty(g => g.Name, "Old");
            group.Setup(g => g.ID).Returns(2);
            var groups = new Mock<IKeyGroupsService>();
            groups.Setup(g => g.GetKeyGroupByID(2, true)).Returns(group.Object);
            groups.Setup(g => g.SetKeyGroupFieldAsync(2, It.IsAny<int>(), 1, "Old", "Hall")).ReturnsAsync(1);
            _system.Setup(s => s.ServicesCache.KeyGroupsService).Returns(groups.Object);
            var card = new VMKeyGroupCard(_factory.Object, groups.Object, Mock.Of<IElectronicKeysService>(), Option.None<IContextOptionCommand>());

            _messages.Process(new ShowSimpleKeyGroupCardInListMessage(2, global::Types.General.UIBehaviour.RefreshFrame));
            card.Name = "Hall";

            groups.Verify(g => g.SetKeyGroupFieldAsync(2, It.IsAny<int>(), 1, "Old", "Hall"), Times.Once);
            Assert.Equal("Hall", group.Object.Name);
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

        [Fact]
        public void ANormalCKeyIsCreatedInTheOpenSystemReadBackAsNormalAndMayBeDeleted()
        {
            var cKeys = new Mock<ICKeysEntityContainer>();
            _system.Setup(s => s.System.Ref_IDInstallation).Returns(3);
            _system.Setup(s => s.DataContainer.GetEntityContainer<ICKeysEntityContainer>()).Returns(cKeys.Object);
            IoC.RegisterComponent(typeof(ICKeysService), typeof(global::CKeysService.CKeysService), InstancingMode.Instanced);
            _system.Setup(s => s.ServicesCache.CKeysService).Returns(new ServiceManager().GetService<ICKeysService>(_system.Object));

            new CmdCreateCKey().Execute(new CmdParamsCreateCKey(CKeyType.Normal) { SystemContext = _system.Object });
            var listed = Mock.Of<ICKey>(k => k.CKeyType == CKeySOConversions.CKeySOTypeToCKeyType(CKeySOConversions.ByteToCKeySOType(0xA)));

            cKeys.Verify(c => c.CreateNormalCKeyAsync(3, 5), Times.Once);
            Assert.True(new CmdDeleteSelectedCKey().CanExecute(new CmdParamsDeleteSelectedCKey { SystemContext = _system.Object, CKey = listed }));
        }

        [Fact]
        public void AUserWhoManagesTheInstallationsKeysCreatesAnAAKeyAndDeletesANormalKeyTheServerListed()
        {
            _context.Setup(c => c.Installation.CurrentInstallation.ID).Returns(3);
            _context.Setup(c => c.User.UserRights.HasRight(global::Types.Services.Users.UserRights.UserRightItemType.Installations_ManageRKeys)).Returns(true);
            global::Utilities.UserRightsUtils.ClassFactory = _factory.Object;
            typeof(global::Utilities.UserRightsUtils).GetField("_ApplicationContextService", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            var aaKeys = new Mock<IAAKeysService>();
            aaKeys.Setup(s => s.GetAAKeysRangeByInstallation(It.IsAny<global::Types.General.AACompanyCode>(), 3, It.IsAny<int>(), It.IsAny<int>())).Returns(new AAKeysRangeInformation(1, 1, 0));
            aaKeys.Setup(s => s.CreateNewAAKeyAsync()).ReturnsAsync(Mock.Of<IAAKey>());
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IAAKeysService>()).Returns(aaKeys.Object);
            var list = new VMFAAKeyList(_factory.Object);
            var listed = Mock.Of<IAAKey>(k => k.ID == 9
                && k.KeyType == AAKeySOConversions.KeyTypeSOToKeyType(AAKeySOConversions.ByteToKeySOType(0x0A))
                && k.KeyMode == AAKeySOConversions.KeyModeSOToKeyMode(AAKeySOConversions.ByteToKeySOMode(0x01)));

            list.CmdCreateAAKey.Execute(list.CmdParamsCreateAAKey);
            list.SelectedAAKey = listed;
            list.CmdDeleteAAKey.Execute(list.CmdParamsDeleteAAKey);

            aaKeys.Verify(s => s.CreateNewAAKeyAsync(), Times.Once);
            aaKeys.Verify(s => s.GetAAKeysRangeByInstallation(It.IsAny<global::Types.General.AACompanyCode>(), 3, It.IsAny<int>(), It.IsAny<int>()), Times.Exactly(3));
            aaKeys.Verify(s => s.DeleteAAKeyAsync(9), Times.Once);
        }

        [Fact]
        public void ThePinCardChangesThePinWithTheCurrentOneAndCloses()
        {
            var aaKeys = new Mock<IAAKeysService>();
            _factory.Setup(f => f.Managers.ServiceManager().GetService<IAAKeysService>()).Returns(aaKeys.Object);
            ViewType closed = ViewType.None;
            _messages.Subscribe<CloseViewMessage>(m => closed = m.ViewType);
            var card = new VMChangeAAKeyPinCard(_factory.Object);
            card.CmdParamsChangeAAKeyPinUsingPin.CurrentPin = ProtectedString.From("123456");
            card.CmdParamsChangeAAKeyPinUsingPin.NewPin1 = ProtectedString.From("654321");
            card.CmdParamsChangeAAKeyPinUsingPin.NewPin2 = ProtectedString.From("654321");

            card.CmdChangeAAKeyPinUsingPin.Execute(card.CmdParamsChangeAAKeyPinUsingPin);

            aaKeys.Verify(s => s.ChangeAAKeyPin(It.Is<AuthenticationData>(a => a.AuthenticationType == AuthenticationType.Pin), It.Is<ProtectedString>(p => p.GetData() == "654321")), Times.Once);
            Assert.Equal(ViewType.ChangeAAKeyPinCard, closed);
        }

        [Fact]
        public void ThePukWindowKeepsThePukAndNewPinForTheLoginItStarts()
        {
            global::Strings.StringHelper.ClassFactory = _factory.Object;
            _factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>().StringGroups).Returns(new global::Strings.StringGroups());
            bool loginShown = false;
            _messages.Subscribe<ShowLoginProcessMessage>(m => loginShown = true);
            var window = new VMKeyPukUserAuthentication(_factory.Object, Mock.Of<ITranslations>());
            window.CmdParamsChangeAAKeyPinUsingPukAndLogin.CurrentPuk = ProtectedString.From("123456789012");
            window.CmdParamsChangeAAKeyPinUsingPukAndLogin.NewPin1 = ProtectedString.From("654321");
            window.CmdParamsChangeAAKeyPinUsingPukAndLogin.NewPin2 = ProtectedString.From("654321");

            window.CmdChangeAAKeyPinUsingPukAndLogin.Execute(window.CmdParamsChangeAAKeyPinUsingPukAndLogin);

            _parameters.Verify(p => p.AddParameter(It.Is<UserTypedInPUKAndNewPINParameter>(u => u.PUK.GetData() == "123456789012" && u.NewPIN.GetData() == "654321")), Times.Once);
            Assert.True(loginShown);
        }
    }
}
