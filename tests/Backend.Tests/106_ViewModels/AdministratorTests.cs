using System.Threading.Tasks;
using Actions.Customization;
using Commands.AdminTool;
using Commands.CmdParameters.General;
using Commands.UserList;
using Interfaces.Entities.Installation;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.ViewManager;
using Moq;
using Types.Entities.Users;
using Types.Views;
using ViewModels.AdminTool;
using ViewModels.AdminTool.Frames;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The administrators' list the admin tool's command opens, and the administrator's card its
    /// commands open, as the view manager builds it for the view they ask for.
    /// </summary>
    [Collection("IoC")]
    public class AdministratorTests : UsersFixture
    {
        private readonly VMFAdminToolUserList _list;

        public AdministratorTests() : base(typeof(CmdShowAdministratorsList), typeof(CmdShowNewAdminUserCard), typeof(CmdShowEditAdminUserCard),
            typeof(CmdUpdateAdminUserAndCloseCard), typeof(CmdShowUserCard), typeof(CmdDeleteUser), typeof(CmdRefreshUserList))
        {
            Factory.Setup(f => f.Managers.ActionManager().CustomizationActions).Returns(new CustomizationActions(Factory.Object));
            Factory.Object.Commands.ResolveCommand<CmdShowAdministratorsList>().Execute(new CmdParamsShowFrame(FrameType.AdminToolUserList));
            Messages.Verify(m => m.Send(It.Is<ShowFrameMessage>(s => s.FrameType == FrameType.AdminToolUserList)));
            _list = new VMFAdminToolUserList(Factory.Object);
            _list.Users.List.NumVisibleItems = 10;
        }

        [Fact]
        public async Task ANewAdministratorOfTheInstallationIsCreatedAndItsCardClosed()
        {
            Users.Setup(c => c.CreateNewAdminUserAsync(It.IsAny<IUser>())).ReturnsAsync(Mock.Of<Interfaces.Replies.ICreateNewUserReplyInformation>());

            _list.CmdShowNewAdminUserCard.Execute(null);
            Messages.Verify(m => m.Send(It.Is<OpenViewMessage>(o => o.ViewType == ViewType.NewAdminUserCard)));
            var card = new VMAdminUserCard(Factory.Object);
            card.User.Username = "root";
            await card.CmdUpdateAdminUserAndCloseCard.ExecuteAsync(card.CmdParamsUpdateAdminUser);

            Users.Verify(c => c.CreateNewAdminUserAsync(It.Is<IUser>(u => u.Username == "root" && u.UserType == UserType.Administrator && u.Ref_IDInstallation == 3)));
            Messages.Verify(m => m.Send(It.Is<CloseViewMessage>(c => c.ViewType == ViewType.NewAdminUserCard)));
        }

        [Fact]
        public async Task TheSelectedUserIsEditedInTheAdministratorsCardAndSavedFieldByField()
        {
            Users.Setup(c => c.SetUserField(3, 41, 6, (int)UserField.Notes, null, "on call")).Returns(7);

            _list.Users.SelectedUser = Assert.Single(_list.Users.List.VisibleItems);
            _list.CmdShowEditAdminUserCard.Execute(_list.Users.CmdParamsShowUserCard);
            Messages.Verify(m => m.Send(It.Is<OpenViewMessage>(o => o.ViewType == ViewType.EditAdminUserCard)));
            var card = new VMAdminUserCard(Factory.Object);
            card.User.Notes = "on call";
            await card.CmdUpdateAdminUserAndCloseCard.ExecuteAsync(card.CmdParamsUpdateAdminUser);

            Assert.Equal("on call", Ann.Notes);
            Assert.Equal(7, Ann.RecordVersion);
            Messages.Verify(m => m.Send(It.Is<CloseViewMessage>(c => c.ViewType == ViewType.EditAdminUserCard)));
        }
    }
}
