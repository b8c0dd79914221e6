using System.Collections.Generic;
using System.Linq;
using Actions.Users;
using Commands.UserList;
using DataModel.Installation;
using DataModel.Misc;
using Heimdal.ClassFactories.Services;
using Heimdal.SecurityServices.UsersServices;
using Heimdal.SecurityServices.UsersServices.UserRights;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Installation;
using Interfaces.Misc;
using Interfaces.Replies;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Functionality;
using Interfaces.Services.IO.LanguagesService;
using Interfaces.Services.Users;
using LoadOnDemandControllers;
using Moq;
using Strings;
using TransceiverUtils;
using Types.Entities.Users;
using Types.Services.Users.UserRights;
using UIModel.EntityRanges;
using ViewModels.Frames;
using ViewModels.Users;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The users container of the current installation, holding one user, behind the users
    /// service and actions the user lists and cards reach.
    /// </summary>
    public abstract class UsersFixture : AdministrationFixture
    {
        protected readonly Mock<IUsersEntityContainer> Users = new Mock<IUsersEntityContainer>();
        protected readonly User Ann = new User { ID = 41, Ref_IDInstallation = 3, Username = "ann", UserType = UserType.User, RecordVersion = 6 };

        protected UsersFixture(params System.Type[] commands) : base(commands)
        {
            var range = new UsersRangeInformation(1, LoadOnDemandControllerBase<IUser>.DefaultBufferSize, 1);
            range.Users.Add(Ann);
            Users.Setup(c => c.GetUsersRangeByInstallation(3, 1, LoadOnDemandControllerBase<IUser>.DefaultBufferSize)).Returns(range);
            Factory.Setup(f => f.Managers.DataManager().GetDataContainer<IUsersDataContainer>().GetEntityContainer<IUsersEntityContainer>()).Returns(Users.Object);
            Factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallation.ID).Returns(3);
            Factory.Setup(f => f.Managers.ActionManager().UserActions).Returns(new UserActions(Factory.Object));
            Factory.Setup(f => f.Entities.GenerateEntity<IUser>()).Returns(() => new User());
            Factory.Setup(f => f.Services.Users).Returns(new ClassFactoryServicesUsers());
            UserRightsParser.ClassFactory = Factory.Object;
            StringHelper.ClassFactory = Factory.Object;
            Service<ILanguagesService>(Mock.Of<ILanguagesService>(l => l.StringGroups == new StringGroups()));
            Service<IUsersService>(new UsersService(Factory.Object));
        }

        public override void Dispose()
        {
            UserRightsParser.ClassFactory = null;
            StringHelper.ClassFactory = null;
            base.Dispose();
        }
    }

    /// <summary>
    /// The user list of the current installation and the card beside it, as the frames build them,
    /// down to the users container.
    /// </summary>
    [Collection("IoC")]
    public class UserAdministrationTests : UsersFixture
    {
        private readonly VMFUserList _list;
        private readonly VMUserCard _card;

        public UserAdministrationTests() : base(typeof(CmdShowUserCard), typeof(CmdDeleteUser), typeof(CmdRefreshUserList), typeof(CmdCreateUser),
            typeof(CmdUpdateUserAndCloseCard), typeof(CmdSetUserRight))
        {
            _list = new VMFUserList(Factory.Object);
            _list.List.NumVisibleItems = 10;
            _card = new VMUserCard(Factory.Object, null, Mock.Of<IInstallationRightsService>());
        }

        private IUserRightItems Rights(int recordVersion, bool allowed)
        {
            var users = new ClassFactoryServicesUsers();
            var rights = new UserRightItems(Factory.Object) { IDInstallation = 3, IDUser = 41, RecordVersion = recordVersion };
            IUserRightItem root = rights.AddUserRight(users.GenerateUserRightRootItem(UserRightItemType.Root, "Root", ""));
            root.AddUserRight(users.GenerateUserRightBooleanItem(UserRightItemType.Systems_DeleteSystem, "Delete systems", "", true, allowed));
            return rights;
        }

        private void OpenAnn()
        {
            _list.SelectedUser = Assert.Single(_list.List.VisibleItems);
            _list.CmdShowUserCard.Execute(_list.CmdParamsShowUserCard);
        }

        [Fact]
        public void TheListShowsTheCardOfTheSelectedUserAsACopyWithItsRights()
        {
            Users.Setup(c => c.GetUserRightsAsync(3, 41, UserType.User)).ReturnsAsync(Rights(6, true));

            OpenAnn();

            Assert.NotSame(Ann, _card.User);
            Assert.Equal("ann", _card.User.Username);
            Assert.True(_card.UserRights.Get(UserRightItemType.Systems_DeleteSystem).IsChecked);
        }

        /// <summary>
        /// A new user is created with the default rights of its type in the current installation.
        /// </summary>
        [Fact]
        public void ANewUserOfTheInstallationIsCreatedAndTheListReadAgain()
        {
            Users.Setup(c => c.CreateNewUserAsync(It.IsAny<IUser>(), It.IsAny<IUserRightItems>())).ReturnsAsync(Mock.Of<ICreateNewUserReplyInformation>());

            _list.CmdShowNewUserCard.Execute(null);
            _card.User.Username = "bob";
            _card.CmdCreateUser.Execute(_card.CmdParamsCreateUser);

            Users.Verify(c => c.CreateNewUserAsync(It.Is<IUser>(u => u.Username == "bob" && u.Ref_IDInstallation == 3 && u.UserType == UserType.User),
                It.Is<IUserRightItems>(r => r.IDInstallation == 3 && r.HasRight(UserRightItemType.Keys_CreateKey))));
            Users.Verify(c => c.GetUsersRangeByInstallation(3, 1, LoadOnDemandControllerBase<IUser>.DefaultBufferSize), Times.Exactly(2));
        }

        [Fact]
        public void AnEditedUserIsSavedFieldByFieldThenItsChangedRightsAndTheListShowsIt()
        {
            Users.Setup(c => c.GetUserRightsAsync(3, 41, UserType.User)).ReturnsAsync(Rights(6, false));
            Users.Setup(c => c.SetUserField(3, 41, 6, (int)UserField.Firstname, null, "Ann")).Returns(7);
            Users.Setup(c => c.SetUserRightsAsync(3, 41, 7, It.Is<List<IUserRightToUpdate>>(l => l.Single().IDUserRight == (int)UserRightItemType.Systems_DeleteSystem && (bool)l.Single().NewValue))).ReturnsAsync(8);

            OpenAnn();
            _card.User.Name.FirstName = "Ann";
            _card.UserRights.Get(UserRightItemType.Systems_DeleteSystem).IsChecked = true;
            _card.CmdUpdateUserAndCloseCard.Execute(_card.CmdParamsUpdateUser);

            Assert.Equal("Ann", Ann.Name.FirstName);
            Assert.Equal(8, Ann.RecordVersion);
            Assert.Same(Ann, Assert.Single(_list.List.VisibleItems));
        }

        [Fact]
        public void TheSelectedUserIsDeletedAndLeavesTheList()
        {
            Users.Setup(c => c.DeleteUserByIDAsync(41, 3, 6)).Returns(System.Threading.Tasks.Task.CompletedTask);

            _list.SelectedUser = Assert.Single(_list.List.VisibleItems);
            _list.CmdDeleteUser.Execute(_list.CmdParamsDeleteUser);

            Users.Verify(c => c.DeleteUserByIDAsync(41, 3, 6));
            Assert.Empty(_list.List.VisibleItems);
        }

        [Fact]
        public void ARightIsSetUnderTheRecordVersionTheServerHandedBackForTheLastOne()
        {
            Users.SetupSequence(c => c.GetUserRightsAsync(3, 41, UserType.User)).ReturnsAsync(Rights(6, false)).ReturnsAsync(Rights(7, true));
            Users.Setup(c => c.SetUserRightsAsync(3, 41, 6, It.IsAny<List<IUserRightToUpdate>>())).ReturnsAsync(7);
            Users.Setup(c => c.SetUserRightsAsync(3, 41, 7, It.IsAny<List<IUserRightToUpdate>>())).ReturnsAsync(8);

            OpenAnn();
            for (int change = 0; change < 2; change++)
            {
                IUserRightItem right = _card.UserRights.Get(UserRightItemType.Systems_DeleteSystem);
                right.IsChecked = !right.IsChecked;
                right.CmdSetUserRight.Execute(right.CmdParamSetUserRight);
            }

            Users.Verify(c => c.SetUserRightsAsync(3, 41, 6, It.Is<List<IUserRightToUpdate>>(l => (bool)l.Single().NewValue)));
            Users.Verify(c => c.SetUserRightsAsync(3, 41, 7, It.Is<List<IUserRightToUpdate>>(l => !(bool)l.Single().NewValue)));
            Assert.Equal(8, _card.User.RecordVersion);
        }
    }
}
