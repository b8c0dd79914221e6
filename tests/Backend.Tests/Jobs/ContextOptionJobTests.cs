using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Commands.CmdParameters.Lists.KeyList;
using Commands.CmdParameters.Programming;
using ExceptionUtils;
using Interfaces.Entities.Systems;
using InternationalPhoneCodes;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.RemotePDs;
using OnlineSOs.Replies.Cylinders;
using Optional;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types;
using Types.Views;
using MessagesManager.Messages.Users;
using Types.Entities.Users;
using Types.General;
using ViewModels.AdminTool;
using ViewModels.AdminTool.Frames;
using ViewModels.Frames;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using ViewModels.Frames.KeyGroupList;
using ViewModels.Frames.KeyList;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// A list's context menu as the main window builds it for the list's frame, from the command
    /// registry the start fills, whose options act on what is selected in that list.
    /// </summary>
    [Collection("IoC")]
    public class ContextOptionJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        private void Show(FrameType frameType) => _program.ClassFactory.Managers.ActionManager().CustomizationActions.ShowFrame(frameType);

        private object Shown(FrameType frameType) => ((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(frameType)).ViewModel;

        [Fact]
        public async Task TheInstallationListsDetailShowsTheSelectedInstallationsCardWithItsRightsFromTheServer()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            _program.Frames.OnFrame<VMFInstallationList>(FrameType.InstallationList);
            _program.Frames.OnFrame(FrameType.SimpleInstallationCard, () => new VMInstallationCard(_program.ClassFactory,
                InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(_program.Resolve<Interfaces.Services.IO.LanguagesService.ILanguagesService>())));

            IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.AdminToolShowInstallationList);
            tile.Command.Execute(tile.CommandParameter);
            var list = (VMFInstallationList)Shown(FrameType.InstallationList);
            IContextOption detail = main.ContextMenu.GetContextOption(ContextOptionType.Detail);
            Assert.False(detail.Command.CanExecute(detail.CommandParameter));
            list.SelectedInstallation = list.List.BufferItems.Single(i => i.ID == 2);
            detail.Command.Execute(detail.CommandParameter);

            var card = (VMInstallationCard)Shown(FrameType.SimpleInstallationCard);
            Assert.Equal(("Shop", 2), (card.Installation.Name, card.Installation.ID));
            _program.Contract<IInstallationRightsServiceContract>().Verify(r => r.GetInstallationRightsByID(It.Is<GetInstallationRightsByIDServerMessage>(m => m.IDInstallation == 2)), Times.Once());
        }

        /// <summary>
        /// New is one option of the two lists' menus, each list's own: a user of the
        /// installation in the user list, an administrator in the administration's.
        /// </summary>
        [Fact]
        public async Task TheUserListsNewShowsANewUsersCardAndTheAdministratorListsANewAdministratorsCard()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            _program.Frames.OnFrame<VMFUserList>(FrameType.UserList);
            _program.Frames.OnFrame<VMFAdminToolUserList>(FrameType.AdminToolUserList);
            VMAdminUserCard adminCard = null;
            _program.Views.OnShow<VMAdminUserCard>(ViewType.NewAdminUserCard, card => adminCard = card);
            var userCards = new List<ShowSimpleUserCardInListMessage>();
            _program.ClassFactory.Managers.MessageManager().Subscribe<ShowSimpleUserCardInListMessage>(userCards.Add);
            void New(ContextOptionType list)
            {
                IContextOption tile = main.MainMenu.GetContextOption(list);
                tile.Command.Execute(tile.CommandParameter);
                IContextOption option = main.ContextMenu.GetContextOption(ContextOptionType.New);
                option.Command.Execute(option.CommandParameter);
            }

            New(ContextOptionType.UserList);
            New(ContextOptionType.AdminToolShowUserList);
            New(ContextOptionType.UserList);

            Assert.Equal(new[] { (UIBehaviour.Add, UserType.User, 1), (UIBehaviour.Add, UserType.User, 1) }, userCards.Select(c => (c.Mode, c.User.UserType, c.User.Ref_IDInstallation)));
            Assert.Equal((UserType.Administrator, 1), (adminCard.User.UserType, adminCard.User.Ref_IDInstallation));
        }

        /// <summary>
        /// The grouped list shows its cylinders' menu too. A side the server sends is never in a
        /// programmed mode, so the reprogramming it aims at the cylinder stays refused.
        /// </summary>
        [Fact]
        public async Task TheCylinderListsDeleteDeletesTheCylinderSelectedThereOnTheServer()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            ISystemContext system = await _program.OpenSystemAsync(5);
            var cylinders = _program.Contract<ICylindersServiceContract>();
            var cylinder = CylinderSO.CreateWithDefaultValues(8, 1, 5);
            cylinder.ASide.SideType = global::OnlineSOs.Enumerations.Cylinders.CylinderSideTypeSO.Electronic;
            cylinder.BSide.SideType = global::OnlineSOs.Enumerations.Cylinders.CylinderSideTypeSO.Mechanical;
            cylinder.SidesType = global::OnlineSOs.Enumerations.Cylinders.CylinderSidesTypeSO.ElectronicMechanical;
            cylinders.Setup(c => c.GetCylinderRangeBySystem(It.Is<GetCylinderRangeBySystemServerMessage>(m => m.IDSystem == 5)))
                .Returns(new global::OnlineSOs.RangeInformation<CylinderSO> { Elements = { cylinder }, Total = 1, TotalFiltered = 1 });
            cylinders.Setup(c => c.GetCylindersToProgram(It.IsAny<GetElementsToProgramServerMessage>())).Returns(new GetCylindersToProgramServerReply());
            var deleted = new TaskCompletionSource<DeleteCylinderServerMessage>();
            cylinders.Setup(c => c.DeleteCylinder(It.IsAny<DeleteCylinderServerMessage>())).Callback((DeleteCylinderServerMessage m) => deleted.TrySetResult(m));
            // The plain list as the frame class factory builds it; its view model holds the card,
            // a WPF control, so it is left out around its commands.
            CylinderListCommands commands = null;
            _program.Frames.OnFrame(FrameType.CylinderList, () =>
            {
                var source = DataSourceFactory.ForCylinders(system.System, _program.ClassFactory.General.Communications.GenerateTransceiver().CylindersDispatcher,
                    _program.ClassFactory.Managers.ActionManager().SystemActions(system).CylinderListActions, new MarkForProgrammingCylinderObserver(_program.Context),
                    ArrangementData<ElementSortingField>.Default, _program.Context, system.OpenedByOrderId, GeneralExceptionUtilsFacade.Instance);
                var list = new ListViewModel<ElementSortingField>(new SelectableDataSource<IArrangeableDataSource<ArrangementData<ElementSortingField>>>(source, true),
                    new FilterableDataSource(source), SortingItemCollectionFactory.ElementSortingItems());
                return commands = new CylinderListCommands(_program.ClassFactory, system, list, FrameType.CylinderList);
            });

            IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.CylinderList);
            tile.Command.Execute(tile.CommandParameter);
            await ProgramFixture.Until(() => commands.CmdParamsShowCylinderCard.Item != null);
            IContextOption delete = main.ContextMenu.GetContextOption(ContextOptionType.DeleteSelected);
            IContextOption reprogram = main.ContextMenu.GetContextOption(ContextOptionType.ReprogramElement);
            Assert.Equal(8, ((Interfaces.Entities.Systems.Cylinders.ICylinder)((CmdParamsReprogramElement)reprogram.CommandParameter).Item).ID);
            Assert.False(reprogram.Command.CanExecute(reprogram.CommandParameter));
            delete.Command.Execute(delete.CommandParameter);

            await ProgramFixture.Until(() => deleted.Task.IsCompleted);
            var message = deleted.Task.Result;
            Assert.Equal((1, 5, 8, JobSteps.Token), (message.IDInstallation, message.IDSystem, message.IDCylinder, message.AccessToken));
            Show(FrameType.CylinderGroups);
            Assert.Equal((ContextOptionsCollectionType.CylinderList, ContextOptionsCollectionType.CylinderList), (main.FastButtons.ContextOptionsCollectionType, main.ContextMenu.ContextOptionsCollectionType));
        }

        /// <summary>
        /// The row of a wall device the server sends, as the list's wall node shows one (the
        /// node's own action hands back none).
        /// </summary>
        [Fact]
        public async Task ThePDListsDeleteDeletesTheRemotePDSelectedThereOnTheServer()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            ISystemContext system = await _program.OpenSystemAsync(5);
            var remotePDs = _program.Contract<IRemotePDsServiceContract>();
            remotePDs.Setup(r => r.GetRemotePDByID(It.Is<GetRemotePDByIDServerMessage>(m => m.IDRemotePD == 4)))
                .Returns(new RemotePDSO { ID = 4, IDInstallation = 1, IDSystem = 5, Name = "Wall", RemotePDType = global::OnlineSOs.Enumerations.RemotePDs.RemotePDSOType.WallPD,
                    CLIQProgrammingInformation = { ProgrammingMode = global::OnlineSOs.Enumerations.CLIQ.Programming.CLIQProgrammingModeSO.Unprogrammed } });
            var deleted = new TaskCompletionSource<DeleteRemotePDServerMessage>();
            remotePDs.Setup(r => r.DeleteRemotePD(It.IsAny<DeleteRemotePDServerMessage>())).Callback((DeleteRemotePDServerMessage m) => deleted.TrySetResult(m));
            _program.Frames.OnFrame(FrameType.PDList, () => new VMFPDList(_program.ClassFactory, _program.Context.Systems.OpenedSystems.ActiveSystem));

            IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.ShowPDList);
            tile.Command.Execute(tile.CommandParameter);
            var list = (VMFPDList)Shown(FrameType.PDList);
            IContextOption delete = main.ContextMenu.GetContextOption(ContextOptionType.DeleteSelectedPDs);
            Assert.False(delete.Command.CanExecute(delete.CommandParameter));
            var remotePD = _program.ClassFactory.Managers.ServiceManager().GetService<IRemotePDsService>(system).GetRemotePDByID(4);
            list.SelectedItem = list.PDList.InsertWallPD(list.PDList.FindWallNodePosition() + 1, remotePD);
            delete.Command.Execute(delete.CommandParameter);

            await ProgramFixture.Until(() => deleted.Task.IsCompleted);
            var message = deleted.Task.Result;
            Assert.Equal((1, 5, 4), (message.IDInstallation, message.IDSystem, message.IDRemotePD));
        }

        /// <summary>
        /// The key list's options follow the key or group focused in it, as the grouped list hands
        /// it to the handler its factory makes; the key card's reprogramming is the same option. A
        /// key the server sends is never in the remote programming mode, so reprogramming it stays
        /// refused; deleting from the menu acts in system types no system opens as.
        /// </summary>
        [Fact]
        public async Task TheKeyListsReprogramAndDeleteAimAtTheKeyFocusedThere()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            ISystemContext system = await _program.OpenSystemAsync(5);
            _program.Contract<IElectronicKeysServiceContract>().Setup(k => k.GetElectronicKeyByID(It.Is<GetElectronicKeyByIDServerMessage>(m => m.IDElectronicKey == 7)))
                .Returns(ElectronicKeySO.CreateWithDefaultValues(1, 5, 7, 2, "K", "M"));
            var key = _program.ClassFactory.Managers.ServiceManager().GetService<IElectronicKeysService>(system).GetElectronicKeyByID(7);
            var handler = DeleteGroupOrKeyCommandHandler.Create(_program.Service<IContextOptionCommandsService>(), system);

            IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.KeyList);
            tile.Command.Execute(tile.CommandParameter);
            handler.OnFocusedItemChanged(Option.Some(Either<KeyGroupListItemViewModel, KeyListItemViewModel>.FromRight(new KeyListItemViewModel(key))));

            IContextOption reprogram = main.ContextMenu.GetContextOption(ContextOptionType.ReprogramKey);
            IContextOption delete = main.ContextMenu.GetContextOption(ContextOptionType.DeleteSelected);
            Assert.Same(key, ((CmdParamsReprogramElement)reprogram.CommandParameter).Item);
            Assert.False(reprogram.Command.CanExecute(reprogram.CommandParameter));
            Assert.Equal(7, ((CmdParamsDeleteSelectedKeys)delete.CommandParameter).Key?.Id);
            Assert.True(delete.Command.CanExecute(delete.CommandParameter));
            handler.OnFocusedItemChanged(Option.None<Either<KeyGroupListItemViewModel, KeyListItemViewModel>>());
            Assert.Null(((CmdParamsReprogramElement)reprogram.CommandParameter).Item);
        }
    }
}
