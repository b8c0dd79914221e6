using System.Linq;
using System.Threading.Tasks;
using System;
using Backend.Tests.Fixture;
using CustomizationServices.InstallationRightsService;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.Users;
using Interfaces.UI.ContextOptions;
using InternationalPhoneCodes;
using Moq;
using OnlineSOs.Entities.SubEntities;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.Users;
using OnlineSOs.Replies.Users;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.Entities.Users;
using Types.Services.Users.UserRights;
using Types.Views;
using ViewModels.AdminTool.Frames;
using ViewModels.AdminTool;
using ViewModels.Frames;
using ViewModels.Users;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The user list of the signed-in user's installation and the card beside it, from their
    /// commands through the program as the start builds it to the users contract.
    /// </summary>
    [Collection("IoC")]
    public class UserAdministrationJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();
        private readonly Mock<IUsersServiceContract> _users;

        public UserAdministrationJobTests()
        {
            _users = _program.Contract<IUsersServiceContract>();
        }

        public void Dispose() => _program.Dispose();

        private static UserSO Ann() => new UserSO { ID = 41, IDInstallation = 1, Username = "ann", UserType = UserSOType.User, RecordVersion = 6, PersonName = new PersonNameSO() };

        /// <summary>
        /// The list of installation 1 holding ann, and the card beside it as the frames build it.
        /// </summary>
        private async Task<(VMFUserList List, VMUserCard Card)> UserList()
        {
            await _program.SignInAsync();
            var range = new GetUsersRangeByInstallationServerReply { IDInstallation = 1, RangeFrom = 1, RangeTo = 1, TotalUsers = 1 };
            range.Users.Add(Ann());
            _users.Setup(u => u.GetUsersRangeByInstallation(It.Is<GetUsersRangeByInstallationServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1))).Returns(range);
            VMUserCard card = null;
            _program.Frames.OnFrame(FrameType.UserCard, () => card = new VMUserCard(_program.ClassFactory,
                InternationalPhoneCodesService.CreateLanguageSpecificPhoneCodesService(_program.Service<ILanguagesService>()), new InstallationRightsService(_program.ClassFactory)));
            var list = _program.Resolve<VMFUserList>();
            list.List.NumVisibleItems = 10;
            Assert.NotNull(list.Frame);
            await ProgramFixture.Until(() => list.List.VisibleItems.Count == 1);
            return (list, card);
        }

        private static async Task Opened((VMFUserList List, VMUserCard Card) users)
        {
            users.List.SelectedUser = users.List.List.VisibleItems.Single();
            users.List.CmdShowUserCard.Execute(users.List.CmdParamsShowUserCard);
            await ProgramFixture.Until(() => users.Card.UserRights != null);
        }

        /// <summary>
        /// The card shows a copy of the selected user with the rights of its type.
        /// </summary>
        [Fact]
        public async Task TheListShowsTheCardOfTheSelectedUserAsACopyWithItsRights()
        {
            var users = await UserList();
            _users.Setup(u => u.GetUserRights(It.Is<GetUserRightsServerMessage>(m => m.IDInstallation == 1 && m.IDUser == 41))).Returns(new UserRightsSO { IDInstallation = 1, IDUser = 41, RecordVersion = 6 });

            await Opened(users);

            Assert.NotSame(users.List.SelectedUser, users.Card.User);
            Assert.Equal("ann", users.Card.User.Username);
            Assert.True(users.Card.UserRights.Get(UserRightItemType.Systems_DeleteSystem).IsChecked);
        }

        /// <summary>
        /// A new user is created in the installation with the default rights of its type, and the
        /// list reads its page again.
        /// </summary>
        [Fact]
        public async Task ANewUserOfTheInstallationIsCreatedWithItsDefaultRightsAndTheListReadAgain()
        {
            var users = await UserList();
            _users.Setup(u => u.CreateNewUser(It.IsAny<CreateNewUserServerMessage>())).Returns(new CreateNewUserServerReply { User = new UserSO { ID = 42, IDInstallation = 1, Username = "bob", UserType = UserSOType.User } });

            users.List.CmdShowNewUserCard.Execute(null);
            users.Card.User.Username = "bob";
            users.Card.CmdCreateUser.Execute(users.Card.CmdParamsCreateUser);

            await ProgramFixture.Until(() => _users.Invocations.Count(i => i.Method.Name == nameof(IUsersServiceContract.GetUsersRangeByInstallation)) == 2);
            _users.Verify(u => u.CreateNewUser(It.Is<CreateNewUserServerMessage>(m => m.AccessToken == JobSteps.Token && m.NEWUser.Username == "bob" && m.NEWUser.IDInstallation == 1
                && m.NEWUser.UserType == UserSOType.User && m.UserRights.Length > 0)));
        }

        /// <summary>
        /// The fields edited are saved one by one, then the rights changed, each under the record
        /// version the last write gave; the list shows the user saved.
        /// </summary>
        [Fact]
        public async Task AnEditedUserIsSavedFieldByFieldThenItsChangedRightsAndTheListShowsIt()
        {
            var users = await UserList();
            _users.Setup(u => u.GetUserRights(It.IsAny<GetUserRightsServerMessage>())).Returns(new UserRightsSO { IDInstallation = 1, IDUser = 41, RecordVersion = 6 });
            _users.Setup(u => u.SetUserField(It.IsAny<SetUserFieldServerMessage>())).Returns(7);
            _users.Setup(u => u.SetUserRights(It.IsAny<SetUserRightsServerMessage>())).Returns(8);
            await Opened(users);

            users.Card.User.Name.FirstName = "Ann";
            users.Card.UserRights.Get(UserRightItemType.Systems_DeleteSystem).IsChecked = false;
            users.Card.CmdUpdateUserAndCloseCard.Execute(users.Card.CmdParamsUpdateUser);

            await ProgramFixture.Until(() => users.List.List.VisibleItems.Single().RecordVersion == 8);
            _users.Verify(u => u.SetUserField(It.Is<SetUserFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDUser == 41 && m.RecordVersion == 6
                && m.IDField == (int)UserField.Firstname && m.NewValue == "Ann")));
            _users.Verify(u => u.SetUserRights(It.Is<SetUserRightsServerMessage>(m => m.RecordVersion == 7
                && m.UserRightsToUpdate.Single().IDRight == (int)UserRightItemType.Systems_DeleteSystem && m.UserRightsToUpdate.Single().NewValue == "F")));
            Assert.Equal("Ann", users.List.List.VisibleItems.Single().Name.FirstName);
        }

        /// <summary>
        /// The user selected is deleted under its record version and leaves the list.
        /// </summary>
        [Fact]
        public async Task TheSelectedUserIsDeletedAndLeavesTheList()
        {
            var users = await UserList();

            users.List.SelectedUser = users.List.List.VisibleItems.Single();
            users.List.CmdDeleteUser.Execute(users.List.CmdParamsDeleteUser);

            await ProgramFixture.Until(() => users.List.List.VisibleItems.Count == 0);
            _users.Verify(u => u.DeleteUserByID(It.Is<DeleteUserByIDServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDUser == 41 && m.RecordVersion == 6)));
        }

        /// <summary>
        /// A right set in the card goes under the record version the server handed back for the
        /// right set before it.
        /// </summary>
        [Fact]
        public async Task ARightIsSetUnderTheRecordVersionTheServerHandedBackForTheLastOne()
        {
            var users = await UserList();
            int version = 6;
            _users.Setup(u => u.GetUserRights(It.IsAny<GetUserRightsServerMessage>())).Returns(() => new UserRightsSO { IDInstallation = 1, IDUser = 41, RecordVersion = version });
            _users.Setup(u => u.SetUserRights(It.IsAny<SetUserRightsServerMessage>())).Returns((SetUserRightsServerMessage m) => version = m.RecordVersion + 1);
            await Opened(users);

            for (int change = 0; change < 2; change++)
            {
                IUserRightItem right = users.Card.UserRights.Get(UserRightItemType.Systems_DeleteSystem);
                right.IsChecked = !right.IsChecked;
                right.CmdSetUserRight.Execute(right.CmdParamSetUserRight);
                await ProgramFixture.Until(() => users.Card.User.RecordVersion == 7 + change);
            }

            _users.Verify(u => u.SetUserRights(It.Is<SetUserRightsServerMessage>(m => m.AccessToken == JobSteps.Token && m.RecordVersion == 6 && m.UserRightsToUpdate.Single().NewValue == "F")));
            _users.Verify(u => u.SetUserRights(It.Is<SetUserRightsServerMessage>(m => m.RecordVersion == 7)));
        }

        /// <summary>
        /// The admin tool's list of administrators creates a new one of the installation from
        /// its card, which closes.
        /// </summary>
        [Fact]
        public async Task ANewAdministratorOfTheInstallationIsCreatedAndItsCardClosed()
        {
            await UserList();
            var administrators = _program.Contract<IAdministratorUsersServiceContract>();
            administrators.Setup(a => a.CreateNewUserAdministrator(It.IsAny<CreateNewUserAdministratorServerMessage>())).Returns(new UserSO { ID = 43, IDInstallation = 1, Username = "root", UserType = UserSOType.Administrator });
            _program.Views.OnShow<VMAdminUserCard>(ViewType.NewAdminUserCard, card =>
            {
                card.User.Username = "root";
                card.CmdUpdateAdminUserAndCloseCard.Execute(card.CmdParamsUpdateAdminUser);
            });
            var closed = _program.AskedToClose(ViewType.NewAdminUserCard);
            var list = _program.Resolve<VMFAdminToolUserList>();

            list.CmdShowNewAdminUserCard.Execute(null);

            await ProgramFixture.Until(closed);
            administrators.Verify(a => a.CreateNewUserAdministrator(It.Is<CreateNewUserAdministratorServerMessage>(m => m.AccessToken == JobSteps.Token && m.NEWUser.Username == "root"
                && m.NEWUser.UserType == UserSOType.Administrator && m.NEWUser.IDInstallation == 1)));
        }

        /// <summary>
        /// The user selected in the administrators' list is edited in the administrator's card,
        /// saved field by field, and the card closes.
        /// </summary>
        [Fact]
        public async Task TheSelectedUserIsEditedInTheAdministratorsCardAndSavedFieldByField()
        {
            await UserList();
            _users.Setup(u => u.SetUserField(It.IsAny<SetUserFieldServerMessage>())).Returns(7);
            _program.Views.OnShow<VMAdminUserCard>(ViewType.EditAdminUserCard, card =>
            {
                card.User.Notes = "on call";
                card.CmdUpdateAdminUserAndCloseCard.Execute(card.CmdParamsUpdateAdminUser);
            });
            var closed = _program.AskedToClose(ViewType.EditAdminUserCard);
            var list = _program.Resolve<VMFAdminToolUserList>();
            list.Users.List.NumVisibleItems = 10;
            await ProgramFixture.Until(() => list.Users.List.VisibleItems.Count == 1);

            list.Users.SelectedUser = list.Users.List.VisibleItems.Single();
            list.CmdShowEditAdminUserCard.Execute(list.Users.CmdParamsShowUserCard);

            await ProgramFixture.Until(closed);
            _users.Verify(u => u.SetUserField(It.Is<SetUserFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDUser == 41 && m.RecordVersion == 6
                && m.IDField == (int)UserField.Notes && m.NewValue == "on call")));
            Assert.Equal(("on call", 7), (list.Users.SelectedUser.Notes, list.Users.SelectedUser.RecordVersion));
        }

        /// <summary>
        /// The main menu's option shows the signed-in user's own card.
        /// </summary>
        [Fact]
        public async Task TheMainMenuShowsTheSignedInUsersOwnCard()
        {
            var main = await _program.SignedIn(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser },
                new InstallationSO { ID = 1, Name = "Own", InstallationType = InstallationSOType.LockingSystem });
            await ProgramFixture.Until(() => main.MainMenu != null);
            VMAdminUserCard card = null;
            _program.Views.OnShow<VMAdminUserCard>(ViewType.UserInformation, shown => card = shown);

            IContextOption option = main.MainMenu.GetContextOption(ContextOptionType.ShowAuthenticatedUserCard);
            option.Command.Execute(option.CommandParameter);

            Assert.Equal(("ana", 3), (card.User.Username, card.User.ID));
        }
    }
}
