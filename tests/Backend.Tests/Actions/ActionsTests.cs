using System;
using System.Threading.Tasks;
using Actions;
using Actions.DiagnosticsReport;
using Actions.MagneticCard;
using Actions.SecurityTokenActions;
using Actions.SystemIDCards;
using Actions.UserAuthentication;
using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using Conversions.BRISANIA.CLIQAPI;
using CustomExceptions.General.Others;
using CustomExceptions.Managers.ActionManager;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Strings;
using Messages.Systems;
using MessagesManager.Messages.MagneticCard;
using MessagesManager.Messages.Systems;
using MessagesManager.Messages.ViewManager;
using Moq;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Misc;
using Optional;
using Types.Entities.Systems;
using Types.General;
using Validators.SystemIdCards;
using Xunit;

namespace Backend.Tests.Actions
{
    /// <summary>
    /// The action sets as the action manager and the class factory hand them out, with the
    /// services and managers mocked.
    /// </summary>
    public class ActionsTests
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IMessageManager> _messages = new Mock<IMessageManager>();
        private readonly Mock<IParameterManager> _parameters = new Mock<IParameterManager>();

        public ActionsTests()
        {
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages.Object);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters.Object);
        }

        private Mock<TService> Service<TService>() where TService : class
        {
            var service = new Mock<TService>();
            _factory.Setup(f => f.Managers.ServiceManager().GetService<TService>()).Returns(service.Object);
            return service;
        }

        private static Mock<ISystem> System(int recordVersion)
        {
            var system = new Mock<ISystem>();
            system.SetupProperty(s => s.RecordVersion, recordVersion);
            return system;
        }

        private static ISystemContext Context(int id, SystemType type)
        {
            var context = new Mock<ISystemContext>();
            context.Setup(c => c.System.ID).Returns(id);
            context.Setup(c => c.System.SystemType).Returns(type);
            return context.Object;
        }

        [Fact]
        public void SystemActionsAreMadeOncePerSystemUntilDestroyed()
        {
            var first = new Mock<ISystemActions>();
            _factory.SetupSequence(f => f.Actions.GenerateStandardCLIQSystemActions(It.IsAny<ISystemContext>()))
                .Returns(first.Object).Returns(new Mock<ISystemActions>().Object);
            var manager = new ActionManager(_factory.Object);
            var context = Context(5, SystemType.LocalManager);

            Assert.Same(first.Object, manager.SystemActions(context));
            Assert.Same(first.Object, manager.SystemActions(context));
            manager.DestroySystemActions(context);

            first.Verify(a => a.DestroyActions(), Times.Once);
            Assert.NotSame(first.Object, manager.SystemActions(context));
        }

        [Fact]
        public void SystemOfAnUnmappedTypeGetsNoActions()
        {
            var manager = new ActionManager(_factory.Object);

            Assert.Throws<ActionManagerCannotCreateActionsSystemForThisKindOfSystemException>(() => manager.SystemActions(Context(5, SystemType.Unknown)));
            Assert.Throws<ArgumentNullException>(() => manager.SystemActions(null));
        }

        /// <summary>
        /// Makes opening the swipe view enter the given card, as the view's close command does.
        /// </summary>
        private void EnterCardWhenTheSwipeViewOpens(string cardId)
        {
            Action<SystemIdCardEnteredMessage> entered = null;
            _messages.Setup(m => m.Subscribe(It.IsAny<Action<SystemIdCardEnteredMessage>>())).Callback<Action<SystemIdCardEnteredMessage>>(a => entered = a);
            _messages.Setup(m => m.Process(It.IsAny<OpenViewMessage>())).Callback(() => { if (cardId != null) entered(new SystemIdCardEnteredMessage(cardId, 2)); });
        }

        [Fact]
        public void SwipeReturnsTheCardEnteredWhileTheViewWasOpen()
        {
            EnterCardWhenTheSwipeViewOpens("ID-1");

            var card = new MagneticCardActions(_factory.Object).SwipeToReadIDCardNo();

            Assert.Equal("ID-1", card.CardId);
            Assert.Equal(2, card.CardVersion);
            _messages.Verify(m => m.Unsubscribe(It.IsAny<Action<SystemIdCardEnteredMessage>>()), Times.Once);
        }

        [Fact]
        public async Task PINCodeSheetIsAskedOnlyForAValidSwipedCard()
        {
            var systems = Service<ISystemsService>();
            var validator = new Mock<ISystemIdCardValidator>();
            validator.Setup(v => v.IsValid("GOOD")).Returns(true);
            var actions = new SystemIDCardActions(_factory.Object, new MagneticCardActions(_factory.Object), validator.Object);

            EnterCardWhenTheSwipeViewOpens(null);
            await actions.GetIDCardAndCallGeneratePINCodeSheet();
            EnterCardWhenTheSwipeViewOpens("BAD");
            await actions.GetIDCardAndCallGeneratePINCodeSheet();
            EnterCardWhenTheSwipeViewOpens("GOOD");
            await actions.GetIDCardAndCallGeneratePINCodeSheet();

            systems.Verify(s => s.GenerateNewPINCodeBatchAsync(It.IsAny<string>()), Times.Once);
            systems.Verify(s => s.GenerateNewPINCodeBatchAsync("GOOD"), Times.Once);
        }

        [Fact]
        public void SystemSubActionsLiveUntilTheSystemActionsAreDestroyed()
        {
            var actions = new global::Actions.System.StandardCLIQSystemActions(_factory.Object, Context(1, SystemType.Standard));

            var pdList = actions.PDListActions;
            Assert.Same(pdList, actions.PDListActions);
            actions.DestroyActions();

            Assert.NotSame(pdList, actions.PDListActions);
        }

        [Fact]
        public async Task SavingASystemSavesOnlyTheServicesWithPendingChanges()
        {
            var keyGroups = new Mock<IKeyGroupsService>();
            keyGroups.Setup(k => k.AreTherePendingChanges()).Returns(true);
            var localPDs = new Mock<ILocalPDsService>();
            var context = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };
            context.SetupProperty(c => c.PendingChanges, true);
            context.Setup(c => c.ServicesCache.KeyGroupsService).Returns(keyGroups.Object);
            context.Setup(c => c.ServicesCache.LocalPDsService).Returns(localPDs.Object);

            await new global::Actions.System.MechanicalSystemActions(_factory.Object, context.Object).SaveSystemActions.SaveSystem();

            keyGroups.Verify(k => k.SavePendingChanges(), Times.Once);
            localPDs.Verify(l => l.SavePendingChanges(), Times.Never);
            Assert.False(context.Object.PendingChanges);
        }

        [Fact]
        public async Task GeneratorCardEditsTheGeneratorThereIs()
        {
            var stored = new Mock<ISystemCYMENEXGenerator>().Object;
            Service<ISystemCYMENEXGeneratorService>().Setup(g => g.GetSystemCYMENEXGeneratorAsync()).ReturnsAsync(stored);

            await new global::Actions.SystemCYMENEXGenerator.SystemCYMENEXGeneratorActions(_factory.Object).ShowSystemCYMENEXGeneratorCard();

            _parameters.Verify(p => p.AddParameter(It.Is<ParametersManager.Parameters.SystemCYMENEXGenerator.SystemCYMENEXGeneratorCardParameter>(x => x.SystemCYMENEXGenerator == stored && x.Mode == UIBehaviour.Update)), Times.Once);
        }

        [Fact]
        public void AccessTokenRefreshStoresTheNewTokenOrReportsThatItCannot()
        {
            var tokens = Service<ISecurityTokenService>();
            var context = Service<IApplicationContextService>();
            context.Setup(c => c.Session).Returns(new Mock<IApplicationContextServiceSession>().SetupAllProperties().Object);
            var refresh = ProtectedString.From("r");
            var fresh = ProtectedString.From("f");
            tokens.SetupSequence(t => t.RefreshAccessToken(refresh, It.IsAny<AACompanyCode>())).Returns(fresh).Throws(new InvalidOperationException());
            var actions = new SecurityTokenActions(_factory.Object, null);

            Assert.True(actions.RefreshAccessToken(refresh, default(AACompanyCode)));
            Assert.Same(fresh, context.Object.Session.AccessToken);
            Assert.False(actions.RefreshAccessToken(refresh, default(AACompanyCode)));
        }

        [Fact]
        public async Task LoginWithoutATypedPINAsksTheServerNothing()
        {
            var tokens = Service<ISecurityTokenService>();

            Assert.False(await new UserAuthenticationActions(_factory.Object, null).LaunchLogin(InstallationType.Unknown, false));

            _messages.Verify(m => m.Process(It.IsAny<OpenViewMessage>()), Times.Once);
            tokens.VerifyNoOtherCalls();
        }
    }

    /// <summary>
    /// The diagnostics report's name and the entries it reads from the element.
    /// </summary>
    public class DiagnosticsReportNameTests
    {
        private static string Name(bool programmed, ASICTypeSO asic, string cymenex, CLIQAPIPDPort port = CLIQAPIPDPort.BACKEND1_PDPORT)
        {
            var provider = new Mock<ICliqElementDiagnosticsProvider>();
            provider.Setup(p => p.GetRequestPresence()).Returns(new RequestPresenceEntity(0, 7, cymenex, 25, 3, 12, 0));
            provider.Setup(p => p.GetMarking()).Returns(new MarkingEntity("MK\0\0"));
            var providers = new Mock<ICliqElementDiagnosticsProviderFactory>();
            providers.Setup(f => f.Create(port)).Returns(provider.Object);
            var asics = new Mock<IAsicVersionProviderFactory>();
            asics.Setup(f => f.Create(port).GetElementAsicVersion()).Returns(asic);
            var types = new Mock<IDebuggableElementTypeProviderFactory>();
            types.Setup(f => f.Create(port).GetElementType()).Returns(Option.None<DebuggableElement>());
            var companies = new Mock<ICompanyCodeToTextConverter>();
            companies.Setup(c => c.Convert(7, It.IsAny<CliqUserLanguageProfile>())).Returns("AA");
            var programmedProvider = new Mock<IIsProgrammedProvider>();
            programmedProvider.Setup(p => p.IsProgrammed(port)).Returns(programmed);

            return new ReportNameGenerator(types.Object, providers.Object, asics.Object, companies.Object, programmedProvider.Object).Generate(port);
        }

        [Fact]
        public void NameCarriesGroupUnitCompanyCymenexAndTheAsic2Marking()
        {
            Assert.Equal("gr-3_id-12_aaCode-AA_CYM1_MK", Name(true, ASICTypeSO.ASIC2, "CYM1"));
        }

        [Fact]
        public void UndefinedCymenexAndAsic1ElementsAddNoSuffix()
        {
            Assert.Equal("gr-3_id-12_aaCode-AA", Name(true, ASICTypeSO.ASIC1, "????"));
        }

        [Fact]
        public void UnprogrammedElementIsNamedByItsPort()
        {
            Assert.Equal("Cylinder_Unprogrammed", Name(false, ASICTypeSO.ASIC2, "CYM1", CLIQAPIPDPort.DataPort));
        }

        [Fact]
        public void RefusedReadStandsInTheReportAsAnError()
        {
            var collector = new Mock<IDebuggingContentCollector>();
            var registrar = new CliqActionRegistrar(new CliqElementActionExceptionsHandler());

            registrar.AddToCollector<MarkingEntity>(() => throw new ExecuteCommandException(0x2A, 10052), collector.Object);

            collector.Verify(c => c.Add(It.Is<ErrorEntity>(e => e.Error.Contains("0x2A") && e.Error.Contains("10052"))), Times.Once);
            Assert.Throws<TimeoutException>(() => registrar.AddToCollector<MarkingEntity>(() => throw new TimeoutException(), collector.Object));
        }

        [Fact]
        public void ElementReportAddsAsic2EntriesOnlyForAsic2Elements()
        {
            var provider = new Mock<ICliqElementDiagnosticsProvider>();
            var asic2Entries = new Mock<IAsicAwareRegistrar>();
            var asic = new Mock<IAsicVersionProvider>();
            var types = new Mock<IDebuggableElementTypeProvider>();
            types.Setup(t => t.GetElementType()).Returns(Option.None<DebuggableElement>());
            var registrar = new CliqElementCollectorRegistrar(provider.Object, new CliqActionRegistrar(new CliqElementActionExceptionsHandler()),
                types.Object, asic.Object, new Mock<ICliqDeviceVersionProvider>().Object, asic2Entries.Object);
            var collector = new Mock<IDebuggingContentCollector>().Object;

            asic.Setup(a => a.GetElementAsicVersion()).Returns(ASICTypeSO.ASIC1);
            registrar.RegisterElements(collector);
            asic.Setup(a => a.GetElementAsicVersion()).Returns(ASICTypeSO.ASIC2);
            registrar.RegisterElements(collector);

            asic2Entries.Verify(r => r.RegisterAsic2Elements(collector), Times.Once);
            provider.Verify(p => p.GetMarking(), Times.Once);
            provider.Verify(p => p.GetOptions(It.IsAny<DebuggableElement>(), It.IsAny<bool>()), Times.Never);
        }
    }
}
