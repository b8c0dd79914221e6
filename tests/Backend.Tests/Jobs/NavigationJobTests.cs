using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alvelio.ViewModels;
using Backend.Tests.Fixture;
using Interfaces.Actions;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Lockchart;
using Interfaces.UI.Restrictions;
using InternationalPhoneCodes;
using MessagesManager.Messages.FrameManager;
using Moq;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.AAKeys;
using OnlineSOs.Messages.Downloaders;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.Systems;
using OnlineSOs.Messages.Users;
using OnlineSOs.Replies.AAKeys;
using OnlineSOs.Replies.Downloaders;
using OnlineSOs.Replies.Installations;
using OnlineSOs.Replies.Users;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Views;
using UIModel.Lockchart;
using UIModel.Lockchart.Services;
using ViewModels.ElectronicProducts.DownloaderCard;
using ViewModels.Frames;
using ViewModels.Frames.ElectronicProducts;
using ViewModels.Lockchart;
using ViewModels.SystemCard;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// Frames shown again through the frame manager, and another installation chosen in the main
    /// window, through the program as the start builds it down to the server's answers.
    /// </summary>
    [Collection("IoC")]
    public class NavigationJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// A factory's super user signs in; the installations listed are the factory and a shop.
        /// </summary>
        private Task<VMMain_CLIQExpressDesktop> SignIn()
        {
            var installations = new List<InstallationSO>
            {
                new InstallationSO { ID = 1, Name = "Factory", InstallationType = InstallationSOType.Factory },
                new InstallationSO { ID = 2, Name = "Shop", InstallationType = InstallationSOType.CLIQExpress }
            };
            _program.Contract<IAdministratorInstallationsServiceContract>()
                .Setup(i => i.GetInstallationsRange(It.IsAny<GetInstallationsRangeServerMessage>()))
                .Returns((GetInstallationsRangeServerMessage m) => new GetInstallationsRangeServerReply { TotalInstallations = 2, RangeFrom = m.RangeFrom, RangeTo = m.RangeTo, Installations = installations.Take(m.RangeTo).ToList() });
            return _program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser }, installations[0]);
        }

        private static void Open(VMMain_CLIQExpressDesktop main, ContextOptionType tile)
        {
            IContextOption option = main.MainMenu.GetContextOption(tile);
            option.Command.Execute(option.CommandParameter);
        }

        /// <summary>
        /// The view model of the frame of the type the frame manager holds.
        /// </summary>
        private T Shown<T>(FrameType frameType) => (T)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(frameType)).ViewModel;

        [Fact]
        public async Task TheDownloaderCardShownAgainForAnotherDownloaderOfTheListHoldsThatOne()
        {
            var main = await SignIn();
            _program.Contract<IAdministratorDownloadersServiceContract>()
                .Setup(d => d.GetDownloadersRange(It.IsAny<GetDownloadersRangeServerMessage>()))
                .Returns(new GetDownloadersRangeServerReply { TotalDownloaders = 2, RangeFrom = 1, RangeTo = 2, Downloaders = new List<DownloaderSO>
                {
                    new DownloaderSO { ID = 31, Name = "first", Active = true },
                    new DownloaderSO { ID = 32, Name = "second", Active = true }
                } });
            _program.Frames.OnSharedFrame<VMFDownloaderList>(FrameType.DownloaderList);
            _program.Frames.OnSharedFrame<VMDownloaderCard>(FrameType.DownloaderCard);
            Open(main, ContextOptionType.ShowDownloadersList);
            var list = Shown<VMFDownloaderList>(FrameType.DownloaderList);

            foreach (int id in new[] { 31, 32 })
            {
                list.SelectedItem = list.List.Data.Single(r => r.ID == id);
                list.CmdShowDownloaderCard.Execute(list.CmdParamsShowDownloaderCard);
            }

            var card = Shown<VMDownloaderCard>(FrameType.DownloaderCard);
            Assert.Equal((32, "second"), (card.Downloader.ID, card.Downloader.Name));
        }

        /// <summary>
        /// The lock chart of the open system, as the class factory builds it, at the edge of its
        /// data: the system's close asks its unsaved changes of the one shown. (The grouped key
        /// and cylinder lists, whose panels let go of their shared card the same way, hold WPF
        /// frames and do not load here.)
        /// </summary>
        [Fact]
        public void TheLockChartShownAgainStillHoldsTheSystemsUnsavedChangesCheck()
        {
            var system = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };
            system.SetupProperty(s => s.LockchartPendingChangesSaver);
            var messages = _program.ClassFactory.Managers.MessageManager();
            _program.Frames.OnFrame(FrameType.Lockchart, () => new VmLockchart(Mock.Of<ILockchartDataSource>(), _program.Service<ISimpleTopMenuService>(), Mock.Of<IUIRestrictionCriteria>(),
                new NullAuthorizationChanger(), messages, Mock.Of<IUnsavedLockchartChangesDialog>(), Mock.Of<IFixedReportsActions>(), system.Object));

            messages.Send(new ShowFrameMessage(FrameType.Lockchart));
            messages.Send(new ShowFrameMessage(FrameType.Lockchart));

            Assert.Same(Shown<VmLockchart>(FrameType.Lockchart), system.Object.LockchartPendingChangesSaver.ValueOr((ILockchartPendingChangesSaver)null));
        }

        /// <summary>
        /// The factory's rights that the shop lacks (the installations', the R keys', the PIN and
        /// PUK list's) are no longer offered once the shop is chosen.
        /// </summary>
        [Fact]
        public async Task AnotherInstallationChosenListsItsUsersAndAAKeysAndTheMenuAndKeysOfferWhatTheUsersRightsThereAllow()
        {
            var main = await SignIn();
            var users = _program.Contract<IUsersServiceContract>();
            users.Setup(u => u.GetUsersRangeByInstallation(It.IsAny<GetUsersRangeByInstallationServerMessage>()))
                 .Returns((GetUsersRangeByInstallationServerMessage m) => new GetUsersRangeByInstallationServerReply { IDInstallation = m.IDInstallation, Users = new List<UserSO>() });
            var aaKeys = _program.Contract<IAdministratorAAKeysServiceContract>();
            aaKeys.Setup(k => k.GetKeysRangeByInstallation(It.IsAny<GetKeysRangeByInstallationServerMessage>()))
                  .Returns((GetKeysRangeByInstallationServerMessage m) => new GetKeysRangeByInstallationServerReply { IDInstallation = m.IDInstallation, Keys = new List<AAKeySO>() });
            _program.Frames.OnSharedFrame<VMFUserList>(FrameType.UserList);
            _program.Frames.OnSharedFrame<VMFAAKeyList>(FrameType.AAKeyListFrame);
            Open(main, ContextOptionType.UserList);
            Open(main, ContextOptionType.AdminToolShowAAKeyList);
            users.Verify(u => u.GetUsersRangeByInstallation(It.Is<GetUsersRangeByInstallationServerMessage>(m => m.IDInstallation == 1)), Times.Once);
            aaKeys.Verify(k => k.GetKeysRangeByInstallation(It.Is<GetKeysRangeByInstallationServerMessage>(m => m.IDInstallation == 1)), Times.Once);
            var aaList = Shown<VMFAAKeyList>(FrameType.AAKeyListFrame);
            Assert.True(aaList.CmdCreateAAKey.CanExecute(aaList.CmdParamsCreateRKey));

            main.SelectedInstallation = main.InstallationList.Single(i => i.ID == 2);

            await ProgramFixture.Until(() => aaKeys.Invocations.Count == 2);
            users.Verify(u => u.GetUserRights(It.Is<GetUserRightsServerMessage>(m => m.IDInstallation == 2 && m.IDUser == 3)), Times.Once);
            users.Verify(u => u.GetUsersRangeByInstallation(It.Is<GetUsersRangeByInstallationServerMessage>(m => m.IDInstallation == 2)), Times.Once);
            aaKeys.Verify(k => k.GetKeysRangeByInstallation(It.Is<GetKeysRangeByInstallationServerMessage>(m => m.IDInstallation == 2)), Times.Once);
            Assert.Equal(2, _program.Context.User.UserRights.IDInstallation);
            Assert.Equal(2, aaList.CmdParamsCreateRKey.Installation.ID);
            Assert.False(aaList.CmdCreateAAKey.CanExecute(aaList.CmdParamsCreateRKey));
            Assert.False(aaList.CmdShowPINPUKListReport.CanExecute(aaList.CmdParamsPINPUKListReport));
            Assert.False(main.MainMenu.GetContextOption(CategoryContextOptionsType.AdministrationCategory).IsVisible);
            IContextOption generator = main.MainMenu.GetContextOption(ContextOptionType.ShowSystemCYMENEXGenerator);
            Assert.False(generator.Command.CanExecute(generator.CommandParameter));
        }

        /// <summary>
        /// The system list the main menu's tile opens, made by the frame class factory's
        /// CreateSystemList, shown while the shop is chosen, lists the shop's systems, and its new
        /// system card is the shop's, the installation the create then sends.
        /// </summary>
        [Fact]
        public async Task AnotherInstallationChosenWithTheSystemListShownListsItsSystemsAndItsNewSystemCardIsThere()
        {
            var main = await SignIn();
            var systems = _program.Contract<ISystemsServiceContract>();
            systems.Setup(s => s.GetSystemsRange(It.IsAny<GetSystemsRangeServerMessage>())).Returns((GetSystemsRangeServerMessage m) =>
            {
                var row = JobSteps.ListedSystem(m.IdInstallation + 4);
                row.IDInstallation = m.IdInstallation;
                return new RangeInformation<ViewSystemSo> { Elements = new List<ViewSystemSo> { row }, Total = 1, TotalFiltered = 1 };
            });
            _program.Frames.OnFrame(FrameType.SystemList, JobSteps.CreateSystemList);
            VMSystemCard card = null;
            _program.Views.OnShow<VMSystemCard>(ViewType.SystemCard, shown => card = shown, () => new VMSystemCard(_program.ClassFactory,
                InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(_program.Service<ILanguagesService>()),
                new TimeZoneServices.TimeZoneService.TimeZoneService(_program.ClassFactory, new TimeZoneService.IanaTimeZoneFormatter())));
            Open(main, ContextOptionType.SystemList);
            var list = Shown<VMFSystemList>(FrameType.SystemList);
            await ProgramFixture.Until(() => list.SelectedSystem?.ID == 5);

            main.SelectedInstallation = main.InstallationList.Single(i => i.ID == 2);

            await ProgramFixture.Until(() => list.List.DataSource.Source.Cast<SystemListItemViewModel>().SingleOrDefault()?.System.ID == 6);
            list.CmdShowNewSystemCard.Execute(list.CmdParamsShowNewSystemCard);

            Assert.True(card.IsNew);
            Assert.Equal(2, card.System.Ref_IDInstallation);
            // The create (SystemsJobTests) sends the current installation's ID, read when it runs.
            Assert.Equal(2, _program.Context.Installation.CurrentInstallation.ID);
        }

        /// <summary>
        /// Signed in again (the main window's Sign in, as a refused session renewal does) while
        /// the shop is current, the user's rights are read at the factory, as at the first sign-in.
        /// </summary>
        [Fact]
        public async Task AFactoryUserSignedInAgainWhileTheShopIsCurrentKeepsTheFactoryInstallationsAndTheAdministration()
        {
            var main = await SignIn();
            main.SelectedInstallation = main.InstallationList.Single(i => i.ID == 2);
            await ProgramFixture.Until(() => !main.IsAdministrationMenuAuthorized);
            _program.TypesThePINOnce();

            main.SignInCommand.Execute(null);

            await ProgramFixture.Until(() => _program.Contract<IMaintenanceServiceContract>().Invocations.Count == 2);
            Assert.Equal(1, _program.Context.Installation.CurrentInstallation.ID);
            Assert.Equal(new[] { 1, 2 }, main.InstallationList.Select(i => i.ID));
            Assert.True(main.MainMenu.GetContextOption(CategoryContextOptionsType.AdministrationCategory).IsVisible);
        }

        /// <summary>
        /// The key list's panels (WPF frames, which do not load here) each add their menu as the
        /// one shown, the group section's, which holds no option, last.
        /// </summary>
        [Fact]
        public async Task TheKeyListShownShowsItsShowHideMenuThoughItsGroupSectionAddsAnEmptyMenuAfterIt()
        {
            var main = await SignIn();
            var topMenu = _program.Service<ISimpleTopMenuService>();
            var context = _program.Context;
            IUIRestrictionCriteria Criteria(ContextOptionsCollectionType type) => _program.ClassFactory.Services.Customization.GenerateUIRestrictionCriteriaFromContextOptionsCollection(
                type, context.Installation.InstallationType, context.User.AuthenticatedUser.UserType, global::Types.Entities.Systems.SystemType.CLIQGo);
            _program.Frames.OnFrame(FrameType.KeyList, () =>
            {
                topMenu.AddSimpleTopMenu(ContextOptionsCollectionType.KeyList, Criteria(ContextOptionsCollectionType.KeyList), true);
                topMenu.AddSimpleTopMenu(ContextOptionsCollectionType.SystemCardGroupSectionKey, Criteria(ContextOptionsCollectionType.SystemCardGroupSectionKey), true);
                return new object();
            });

            _program.ClassFactory.Managers.MessageManager().Send(new ShowFrameMessage(FrameType.KeyList));

            await ProgramFixture.Until(() => main.TopMenu != null);
            Assert.NotNull(main.TopMenu.GetContextOption(ContextOptionType.ShowHideLostKeys));
            Assert.NotNull(main.TopMenu.GetContextOption(ContextOptionType.ShowHideMechanicalPositions));
        }
    }
}
