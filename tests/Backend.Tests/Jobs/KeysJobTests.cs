using System.Linq;
using System.Threading.Tasks;
using System;
using Backend.Tests.Fixture;
using Commands.CKeyList;
using Commands.CmdParameters.Lists.CKeyList;
using Commands.CmdParameters.Lists.KeyList;
using Commands.CmdParameters.Systems;
using Commands.KeyList;
using Commands.Systems;
using Interfaces.Commands;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Messages.KeyList;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.ElectronicKey;
using MessagesManager.Messages.KeyList;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Enumerations.AAKeys;
using OnlineSOs.Enumerations.CKeys;
using OnlineSOs.Enumerations.ElectronicKeys;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.AAKeys;
using OnlineSOs.Messages.CKeys;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.KeyGroups;
using OnlineSOs.Misc;
using OnlineSOs.Replies.AAKeys;
using OnlineSOs.Replies.CKeys;
using OnlineSOs.Replies.ElectronicKeys;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.Special;
using OnlineSOs.SecureServerMessages;
using Optional;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types;
using Types.CKeyList;
using Types.Entities.Systems;
using Types.General;
using Types.KeyList;
using Types.Programming;
using Types.Views;
using ViewModels.AAKeyCard;
using ViewModels.CKeyCard;
using ViewModels.ElecKeyCard;
using ViewModels.Frames;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.KeyGroupList;
using ViewModels.Frames.KeyList;
using ViewModels.Groups;
using ViewModels.Misc;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The key jobs through the program as the start builds it, from the card's or list's command
    /// to the server's answers.
    /// </summary>
    [Collection("IoC")]
    public class KeysJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        [Fact]
        public async Task TheCKeyShownInItsCardIsRenamedThroughTheServersNameFieldUnderItsRecordVersion()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            var cKeys = _program.Contract<ICKeysServiceContract>();
            var stored = CKeySO.CreateWithDefaultValues();
            (stored.ID, stored.IDInstallation, stored.IDSystem, stored.Name, stored.CKeyType, stored.RecordVersion) = (11, 1, 8, "Old", CKeySOType.Normal, 2);
            cKeys.Setup(c => c.GetCKeyByID(It.Is<GetCKeyByIDServerMessage>(m => m.IDSystem == 8 && m.IDCKey == 11))).Returns(stored);
            cKeys.Setup(c => c.SetCKeyField(It.IsAny<SetCKeyFieldServerMessage>())).Returns(3);
            ICKey cKey = system.ServicesCache.CKeysService.GetCKeyByID(11);
            var card = new VMCKeyCard(_program.ClassFactory);

            new CmdShowCKeyCard().Execute(new CmdParamsShowCKeyCard { SystemContext = system, CKey = cKey, ItemType = CKeyListItemType.CKey });
            card.Name = "Gate";

            await ProgramFixture.Until(() => cKey.RecordVersion == 3);
            Assert.Same(cKey, card.CKey);
            cKeys.Verify(c => c.SetCKeyField(It.Is<SetCKeyFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8 && m.IDCKey == 11
                && m.RecordVersion == 2 && m.IDField == 1 && m.OldValue == "Old" && m.NewValue == "Gate")), Times.Once);
        }

        [Fact]
        public async Task TheCKeyListsNewRangeAddsTheNumberOfCLIQConnectCKeysTypedInTheExpandElementsCard()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            _program.ClassFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.KeyRegistry);
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.KeyRegistry);
            var cKeys = _program.Contract<ICKeysServiceContract>();
            cKeys.Setup(c => c.CreateCKeysRange(It.IsAny<CreateCKeysRangeServerMessage>())).Returns(40);
            _program.Views.OnShow<VMExpandElements>(ViewType.ExpandElements, card =>
            {
                card.CmdParamsExpandElements.Quantity = 5;
                card.CmdParamsExpandElements.IsCLIQConnect = true;
                card.CmdExpandElements.Execute(card.CmdParamsExpandElements);
            });

            _program.ClassFactory.Commands.ResolveCommand<CmdShowExpandElementsCard>().Execute(new CmdParamsShowExpandElements { SystemContext = system });

            await ProgramFixture.Until(() => cKeys.Invocations.Any(i => i.Method.Name == nameof(ICKeysServiceContract.CreateCKeysRange)));
            cKeys.Verify(c => c.CreateCKeysRange(It.Is<CreateCKeysRangeServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8
                && m.HowManyCKeys == 5 && m.IsCLIQConnect)), Times.Once);
        }

        /// <summary>
        /// The key list of an open CLIQ Go system is shown, and its create makes a key with no
        /// group, as CLIQ Go keys are.
        /// </summary>
        [Fact]
        public async Task TheKeyListOfAnOpenCliqGoSystemIsShownAndCreatesAKeyWithoutAGroup()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            var keys = _program.Contract<IElectronicKeysServiceContract>();
            keys.Setup(k => k.CreateCLIQGOElectronicKey(It.IsAny<CreateElectronicKeyServerMessage>())).Returns(ElectronicKeySO.CreateWithDefaultValues(1, 8, 12, 0, "Key 12", "M12"));

            new CmdShowKeyList().Execute(null);
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.KeyList);
            var create = new CmdParamsCreateNewKey { SystemContext = system };
            Assert.True(new CmdCreateNewKey().CanExecute(create));
            new CmdCreateNewKey().Execute(create);

            await ProgramFixture.Until(() => keys.Invocations.Any(i => i.Method.Name == nameof(IElectronicKeysServiceContract.CreateCLIQGOElectronicKey)));
            keys.Verify(k => k.CreateCLIQGOElectronicKey(It.Is<CreateElectronicKeyServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8)), Times.Once);
            keys.Verify(k => k.CreateElectronicKey(It.IsAny<CreateElectronicKeyServerMessage>()), Times.Never);
        }

        /// <summary>
        /// In a standard CLIQ system the key list's create makes a key in the group selected, and
        /// its new range adds the number of keys typed in the expand-elements card to that group.
        /// </summary>
        [Fact]
        public async Task AStandardCLIQKeyAndARangeOfKeysAreCreatedInTheGroupSelected()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            var keys = _program.Contract<IElectronicKeysServiceContract>();
            keys.Setup(k => k.CreateElectronicKey(It.IsAny<CreateElectronicKeyServerMessage>())).Returns(ElectronicKeySO.CreateWithDefaultValues(1, 8, 12, 3, "Key 12", "M12"));
            keys.Setup(k => k.CreateElectronicKeysRange(It.IsAny<CreateElectronicKeysRangeServerMessage>())).Returns(13);
            var messages = _program.ClassFactory.Managers.MessageManager();
            IElectronicKey created = null;
            ElectronicKeyRangeCreatedMessage range = null;
            messages.Subscribe<ElectronicKeyCreatedMessage>(m => created = m.ElectronicKey);
            messages.Subscribe<ElectronicKeyRangeCreatedMessage>(m => range = m);
            _program.Views.OnShow<VMExpandElements>(ViewType.AddElectronicKeyRangeWindow, card =>
            {
                card.CmdParamsExpandElements.Quantity = 4;
                card.CmdExpandElements.Execute(card.CmdParamsExpandElements);
            });

            new CmdCreateNewKey().Execute(new CmdParamsCreateNewKey { SystemContext = system, KeyGroupId = 3 });
            await ProgramFixture.Until(() => created != null);
            new CmdCreateKeyRange().Execute(new CmdParamsCreateKeyRange(system) { SelectedKeyGroupId = 3 });

            await ProgramFixture.Until(() => range != null);
            Assert.Equal((12, 3), (created.ID, created.Ref_IDKeyGroup));
            Assert.Equal(new[] { 13, 14, 15, 16 }, range.Ids);
            keys.Verify(k => k.CreateElectronicKey(It.Is<CreateElectronicKeyServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8 && m.IDGroup == 3)), Times.Once);
            keys.Verify(k => k.CreateElectronicKeysRange(It.Is<CreateElectronicKeysRangeServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDSystem == 8 && m.IDGroup == 3
                && m.HowManyElectronicKeys == 4 && !m.IsCLIQConnect)), Times.Once);
        }

        /// <summary>
        /// While the key list is shown, the expand-elements card adds key groups; the key list's
        /// menu deletes the group focused there.
        /// </summary>
        [Fact]
        public async Task TheKeyListAddsARangeOfKeyGroupsAndItsMenuDeletesTheGroupFocused()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            var groups = _program.Contract<IKeyGroupsServiceContract>();
            groups.Setup(g => g.CreateKeyGroupsRange(It.IsAny<CreateKeyGroupsRangeServerMessage>())).Returns(9);
            var messages = _program.ClassFactory.Managers.MessageManager();
            int? added = null, deleted = null;
            messages.Subscribe<KeyGroupRangeCreatedMessage>(m => added = m.numKeyGroups);
            messages.Subscribe<KeyGroupDeletedMessage>(m => deleted = m.GroupId);
            _program.Views.OnShow<VMExpandElements>(ViewType.ExpandElements, card =>
            {
                card.CmdParamsExpandElements.Quantity = 3;
                card.CmdExpandElements.Execute(card.CmdParamsExpandElements);
            });
            var handler = DeleteGroupOrKeyCommandHandler.Create(_program.Service<IContextOptionCommandsService>(), system);

            IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.KeyList);
            tile.Command.Execute(tile.CommandParameter);
            _program.ClassFactory.Commands.ResolveCommand<CmdShowExpandElementsCard>().Execute(new CmdParamsShowExpandElements { SystemContext = system });
            await ProgramFixture.Until(() => added != null);
            handler.OnFocusedItemChanged(Option.Some(Either<KeyGroupListItemViewModel, KeyListItemViewModel>.FromLeft(KeyGroupListItemViewModel.Create(Mock.Of<IKeyGroup>(g => g.ID == 5), new IdsSelectionObserver()))));
            IContextOption delete = main.ContextMenu.GetContextOption(ContextOptionType.DeleteSelected);
            delete.Command.Execute(delete.CommandParameter);

            await ProgramFixture.Until(() => deleted == 5);
            Assert.Equal(3, added);
            groups.Verify(g => g.CreateKeyGroupsRange(It.Is<CreateKeyGroupsRangeServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8 && m.HowManyKeyGroups == 3)), Times.Once);
            groups.Verify(g => g.DeleteKeyGroup(It.Is<DeleteKeyGroupServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8 && m.IDKeyGroup == 5)), Times.Once);
        }

        /// <summary>
        /// The name of the key shown in its card is saved under the key's record version; a name
        /// the server refuses is put back.
        /// </summary>
        [Fact]
        public async Task AnEditedKeyNameIsSavedAndARefusedEditPutsTheStoredNameBack()
        {
            await _program.SignInAsync();
            await _program.OpenSystemAsync(8);
            var keys = _program.Contract<IElectronicKeysServiceContract>();
            var stored = ElectronicKeySO.CreateWithDefaultValues(1, 8, 7, 2, "Old", "M7");
            stored.RecordVersion = 3;
            keys.Setup(k => k.GetElectronicKeyByID(It.Is<GetElectronicKeyByIDServerMessage>(m => m.IDElectronicKey == 7))).Returns(stored);
            keys.Setup(k => k.SetElectronicKeyField(It.Is<SetElectronicKeyFieldServerMessage>(m => m.NewValue == "New"))).Returns(4);
            keys.Setup(k => k.SetElectronicKeyField(It.Is<SetElectronicKeyFieldServerMessage>(m => m.NewValue == "Bad"))).Throws(new InvalidOperationException());
            var card = new VMElecKeyCard(_program.ClassFactory, Option.None<IContextOptionCommand>(), Option.None<IContextOptionCommand>());

            _program.ClassFactory.Managers.MessageManager().Process(new ShowSimpleKeyCardInListMessage(7, KeyListItemType.Key, UIBehaviour.Preview));
            await ProgramFixture.Until(() => card.Name == "Old");
            card.Name = "New";
            await ProgramFixture.Until(() => card.ElectronicKey.RecordVersion == 4);
            card.Name = "Bad";

            await ProgramFixture.Until(() => card.Name == "New");
            keys.Verify(k => k.SetElectronicKeyField(It.Is<SetElectronicKeyFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8
                && m.IDElectronicKey == 7 && m.RecordVersion == 3 && m.OldValue == "Old" && m.NewValue == "New")), Times.Once);
        }

        /// <summary>
        /// The key list's delete, in a standard CLIQ system, deletes the selected key in the open
        /// system and announces it.
        /// </summary>
        [Fact]
        public async Task TheSelectedKeyIsDeletedInTheOpenSystemAndAnnouncedToTheList()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            var keys = _program.Contract<IElectronicKeysServiceContract>();
            ProgrammingElectronicKey? announced = null;
            _program.ClassFactory.Managers.MessageManager().Subscribe<ElectronicKeyDeletedMessage>(m => announced = m.Key);
            var delete = new CmdParamsDeleteSelectedKeys { SystemContext = system };
            delete.SetKey(new ProgrammingElectronicKey(7, false, 2));

            _program.ClassFactory.Commands.ResolveCommand<CmdDeleteSelectedKeys>().Execute(delete);

            await ProgramFixture.Until(() => announced != null);
            keys.Verify(k => k.DeleteElectronicKey(It.Is<DeleteElectronicKeyServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8 && m.IDElectronicKey == 7)), Times.Once);
        }

        /// <summary>
        /// The key groups' create makes a group in the open system, and the name of a group shown in
        /// its card is saved.
        /// </summary>
        [Fact]
        public async Task AKeyGroupIsCreatedInTheOpenSystemAndTheNameEditedInItsCardSaved()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            var groups = _program.Contract<IKeyGroupsServiceContract>();
            KeyGroupWithKeyCountSo Group() => new KeyGroupWithKeyCountSo { KeyGroupSoWithExternalKeyValueData = new KeyGroupSOWithExternalKeyValueData
            {
                Group = new KeyGroupSO { ID = 2, IDInstallation = 1, IDSystem = 8, Name = Option.Some("Old"), KeyGroupType = KeyGroupSOType.Temporary, RecordVersion = 1 }
            } };
            groups.Setup(g => g.CreateKeyGroup(It.IsAny<CreateKeyGroupServerMessage>())).Returns(Group);
            groups.Setup(g => g.GetKeyGroupByID(It.Is<GetKeyGroupByIDServerMessage>(m => m.IDKeyGroup == 2))).Returns(Group);
            groups.Setup(g => g.SetKeyGroupField(It.IsAny<SetKeyGroupFieldServerMessage>())).Returns(2);

            _program.ClassFactory.Commands.ResolveCommand<CmdCreateNewKeyGroup>().Execute(new CmdParamsCreateNewKeyGroup { SystemContext = system });
            await ProgramFixture.Until(() => groups.Invocations.Count == 1);
            var card = new VMKeyGroupCard(_program.ClassFactory, system.ServicesCache.KeyGroupsService, system.ServicesCache.ElectronicKeysService, Option.None<IContextOptionCommand>());
            _program.ClassFactory.Managers.MessageManager().Process(new ShowSimpleKeyGroupCardInListMessage(2, UIBehaviour.RefreshFrame));
            await ProgramFixture.Until(() => card.KeyGroup != null);
            card.Name = "Hall";

            await ProgramFixture.Until(() => card.KeyGroup.RecordVersion == 2);
            groups.Verify(g => g.CreateKeyGroup(It.Is<CreateKeyGroupServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8)), Times.Once);
            groups.Verify(g => g.SetKeyGroupField(It.Is<SetKeyGroupFieldServerMessage>(m => m.IDKeyGroup == 2 && m.RecordVersion == 1 && m.NewValue == "Hall")), Times.Once);
        }

        /// <summary>
        /// A normal C key is created in the open system.
        /// </summary>
        [Fact]
        public async Task ANormalCKeyIsCreatedInTheOpenSystem()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8);
            var cKeys = _program.Contract<ICKeysServiceContract>();
            var created = CKeySO.CreateWithDefaultValues();
            (created.ID, created.IDInstallation, created.IDSystem, created.CKeyType) = (11, 1, 8, CKeySOType.Normal);
            cKeys.Setup(c => c.CreateNormalCKey(It.IsAny<CreateCKeyServerMessage>())).Returns(created);

            new CmdCreateCKey().Execute(new CmdParamsCreateCKey(CKeyType.Normal) { SystemContext = system });

            await ProgramFixture.Until(() => cKeys.Invocations.Any(i => i.Method.Name == nameof(ICKeysServiceContract.CreateNormalCKey)));
            cKeys.Verify(c => c.CreateNormalCKey(It.Is<CreateCKeyServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8)), Times.Once);
        }

        /// <summary>
        /// The C key list shown reads the open system's C keys and deletes the one selected; once
        /// another system becomes active it reads that system's.
        /// </summary>
        [Fact]
        public async Task TheCKeyListReadsTheActiveSystemsCKeysDeletesTheOneSelectedAndFollowsTheNextSystemOpened()
        {
            await _program.SignInAsync();
            await _program.OpenSystemAsync(8);
            var cKeys = _program.Contract<ICKeysServiceContract>();
            cKeys.Setup(c => c.GetCKeysRangeBySystem(It.IsAny<GetCKeysRangeBySystemServerMessage>())).Returns((GetCKeysRangeBySystemServerMessage m) =>
            {
                var cKey = CKeySO.CreateWithDefaultValues();
                (cKey.ID, cKey.IDInstallation, cKey.IDSystem, cKey.Name, cKey.CKeyType) = (10 + m.IDSystem, 1, m.IDSystem, "C" + m.IDSystem, CKeySOType.Normal);
                return new GetCKeysRangeBySystemServerReply { IDInstallation = 1, IDSystem = m.IDSystem, TotalCKeys = 1, RangeFrom = 1, RangeTo = 1, CKeys = { cKey } };
            });
            cKeys.Setup(c => c.GetCKeysToProgram(It.IsAny<GetElementsToProgramServerMessage>())).Returns(new GetCKeysToProgramServerReply());
            _program.Frames.OnSharedFrame<VMFCKeyList>(FrameType.KeyRegistry);

            _program.ClassFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.KeyRegistry);
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.KeyRegistry);
            var list = (VMFCKeyList)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.KeyRegistry)).ViewModel;
            // What the list's view (FrameSimpleCKeyList's A2ListView) does once it has measured
            // the placeholder row the list sets up: it shows as many rows as fit, its setting is
            // over, and it reads the list again.
            void Shown()
            {
                list.LoadOnDemandController.NumVisibleItems = 10;
                list.LoadOnDemandController.SettingUXList = false;
                _ = list.LoadOnDemandController;
            }
            Shown();
            await ProgramFixture.Until(() => list.LoadOnDemandController.VisibleItems.Any(k => k.ID == 18));
            list.SelectedCKey = list.LoadOnDemandController.VisibleItems.Single(k => k.ID == 18);
            list.CmdDeleteSelectedCKey.Execute(list.CmdParamsDeleteSelectedCKey);
            await ProgramFixture.Until(() => list.LoadOnDemandController.VisibleItems.Count == 0);
            await _program.OpenSystemAsync(9);
            Shown();

            await ProgramFixture.Until(() => list.LoadOnDemandController.VisibleItems.Any(k => k.ID == 19));
            cKeys.Verify(c => c.DeleteCKey(It.Is<DeleteCKeyServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8 && m.IDCKey == 18)), Times.Once);
            Assert.Equal(9, list.CmdParamsDeleteSelectedCKey.SystemContext.System.ID);
        }

        /// <summary>
        /// A user of the factory, who manages the installation's keys, opens the AA key list from
        /// the main menu's tile, which shows the AA and R keys the server lists among its rows;
        /// the user creates an AA key there and deletes a normal one picked among those rows. The
        /// list reads its page again after each.
        /// </summary>
        [Fact]
        public async Task TheAAKeyListOpenedFromItsTileShowsTheServersKeysCreatesAnAAKeyAndDeletesTheRowSelected()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            var aaKeys = _program.Contract<IAdministratorAAKeysServiceContract>();
            AAKeySO Key(int id, KeySOMode mode) => new AAKeySO { ID = id, IDInstallation = 1, Name = "Key " + id, KeyType = KeySOType.Normal, KeyMode = mode, CLIQProgrammingInformation = CLIQProgrammingInformationSO.CreateWithDefaultValues() };
            aaKeys.Setup(k => k.GetKeysRangeByInstallation(It.IsAny<GetKeysRangeByInstallationServerMessage>()))
                  .Returns((GetKeysRangeByInstallationServerMessage m) => new GetKeysRangeByInstallationServerReply { IDInstallation = 1, RangeFrom = m.RangeFrom, RangeTo = m.RangeTo, TotalKeys = 2, Keys = { Key(9, KeySOMode.AAKey), Key(11, KeySOMode.RKey) } });
            aaKeys.Setup(k => k.CreateAAKey(It.IsAny<CreateAAKeyServerMessage>())).Returns(Key(10, KeySOMode.AAKey));
            aaKeys.Setup(k => k.DeleteAAKey(It.IsAny<DeleteAAKeyServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });
            _program.Frames.OnSharedFrame<VMFAAKeyList>(FrameType.AAKeyListFrame);

            IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.AdminToolShowAAKeyList);
            tile.Command.Execute(tile.CommandParameter);
            var list = (VMFAAKeyList)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.AAKeyListFrame)).ViewModel;
            await ProgramFixture.Until(() => list.List.VisibleItems.Select(k => k.ID).SequenceEqual(new[] { 9, 11 }));
            list.CmdCreateAAKey.Execute(list.CmdParamsCreateAAKey);
            await ProgramFixture.Until(() => aaKeys.Invocations.Count(i => i.Method.Name == nameof(IAdministratorAAKeysServiceContract.GetKeysRangeByInstallation)) == 2
                && list.List.VisibleItems.Any(k => k.ID == 9));
            list.SelectedAAKey = list.List.VisibleItems.Single(k => k.ID == 9);
            list.CmdDeleteAAKey.Execute(list.CmdParamsDeleteAAKey);

            await ProgramFixture.Until(() => aaKeys.Invocations.Count(i => i.Method.Name == nameof(IAdministratorAAKeysServiceContract.GetKeysRangeByInstallation)) == 3);
            aaKeys.Verify(k => k.CreateAAKey(It.Is<CreateAAKeyServerMessage>(m => m.AccessToken == JobSteps.Token)), Times.Once);
            aaKeys.Verify(k => k.DeleteAAKey(It.Is<DeleteAAKeyServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDAAKey == 9)), Times.Once);
        }

        /// <summary>
        /// The PIN card changes the key's PIN, authenticated with its current one, and closes.
        /// </summary>
        [Fact]
        public async Task ThePinCardChangesThePinWithTheCurrentOneAndCloses()
        {
            await _program.SignInAsync();
            var aaKeys = _program.Contract<IAdministratorAAKeysServiceContract>();
            aaKeys.Setup(k => k.ChangePIN(It.IsAny<ChangePINServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0 });
            var closed = _program.AskedToClose(ViewType.ChangeAAKeyPinCard);
            var card = new VMChangeAAKeyPinCard(_program.ClassFactory);
            card.CmdParamsChangeAAKeyPinUsingPin.CurrentPin = ProtectedString.From("123456");
            card.CmdParamsChangeAAKeyPinUsingPin.NewPin1 = ProtectedString.From("654321");
            card.CmdParamsChangeAAKeyPinUsingPin.NewPin2 = ProtectedString.From("654321");

            card.CmdChangeAAKeyPinUsingPin.Execute(card.CmdParamsChangeAAKeyPinUsingPin);

            await ProgramFixture.Until(closed);
            aaKeys.Verify(k => k.ChangePIN(It.Is<ChangePINServerMessage>(m => m.AccessToken == JobSteps.Token && m.NewPIN.Value == "654321"
                && m.AuthenticationData.AuthenticationType == AuthenticationType.Pin)), Times.Once);
        }
    }
}
