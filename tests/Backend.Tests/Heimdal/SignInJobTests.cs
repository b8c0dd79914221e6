using System;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using Interfaces.Services.SetupOptions;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Messages.BrandingCode;
using OnlineSOs.Messages.Customization.SetupOptions;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Messages.Users;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Misc.SetupOptions;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using ParametersManager.Parameters.Admintool;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using Types.Views;
using ViewModels.Users;
using Xunit;

namespace Backend.Tests.Heimdal
{
    /// <summary>
    /// The sign-in through the program as the start builds it: the main window's command, the
    /// key's card, the login process, the program's services and dispatchers, down to the
    /// server's answers.
    /// </summary>
    [Collection("IoC")]
    public class SignInJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// The main window offers the user's own installation: listing the others is a right of a
        /// factory installation, and the user's is a locking system's.
        /// </summary>
        [Fact]
        public async Task ThePINTypedAtTheSignInLogsTheKeyInAndTheUsersInstallationBecomesTheCurrentOneWithTheUsersOptions()
        {
            _program.Device.Setup(d => d.GetTokenKeyElementIdentity()).Returns(new CLIQAPIElementIdentityExtended { FCode = CLIQAPIFCode.AAKeyAES, CYMENEX = "K7", UID = 5 });
            _program.Contract<ISecurityTokenServiceContract>()
                .Setup(t => t.GetAccessToken(It.Is<GetAccessTokenServerMessage2>(m => m.ProgramType == InstallationSOType.CLIQExpress && m.PINPUK == "123456"
                    && m.TokenKey.FCode == CLIQFCodeSO.AAKeyAES && m.TokenKey.CYMENEX == "K7" && m.TokenKey.UID == 5)))
                .Returns(new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(GetAccessTokenServerReply),
                    new GetAccessTokenServerReply("acc", "ref", "ana", UserAuthenticationServerResult.Authenticated)) });
            var users = _program.Contract<IUsersServiceContract>();
            users.Setup(u => u.GetUserByUsername(It.Is<UsernameServerMessage>(m => m.AccessToken == "acc" && m.Username == "ana")))
                 .Returns(new UserSO { ID = 3, IDInstallation = 1, Username = "ana", UserType = UserSOType.SuperUser });
            users.Setup(u => u.GetUserRights(It.Is<GetUserRightsServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1 && m.IDUser == 3)))
                 .Returns(new UserRightsSO { IDInstallation = 1, IDUser = 3 });
            _program.Contract<IInstallationsServiceContract>()
                .Setup(i => i.GetInstallationByID(It.Is<GetInstallationByIDServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1)))
                .Returns(new InstallationSO { ID = 1, Name = "Own", InstallationType = InstallationSOType.LockingSystem });
            _program.Contract<IInstallationRightsServiceContract>()
                .Setup(r => r.GetInstallationRightsByID(It.Is<GetInstallationRightsByIDServerMessage>(m => m.AccessToken == "acc" && m.IDInstallation == 1)))
                .Returns(new InstallationRightsSO { MaxNumOfCLIQGoCylinders = 4 });
            _program.Contract<IBrandingCodesServiceContract>()
                .Setup(b => b.GetBrandingCodeByCode(It.Is<GetBrandingCodeByCodeServerMessage>(m => m.Code == 0)))
                .Returns(new BrandingCodeSO { Code = 0, Brand = "CLIQ" });
            _program.Contract<ISetupOptionsServiceContract>()
                .Setup(o => o.GetUserSetupOptions(It.Is<GetUserSetupOptionsServerMessage>(m => m.AccessToken == "acc")))
                .Returns(new UserSetupOptionsSO { LockchartFlipped = true });
            _program.Views.OnShow<VMKeyUserAuthentication>(ViewType.KeyUserAuthenticationCard, card =>
            {
                card.SetPIN("12345");
                Assert.False(card.CmdLaunchKeyUserAuthentication.CanExecute(card.CmdParamsLaunchKeyUserAuthentication));
                card.SetPIN("123456");
                card.CmdLaunchKeyUserAuthentication.Execute(card.CmdParamsLaunchKeyUserAuthentication);
            });
            var main = _program.MainWindow();

            main.SignInCommand.Execute(null);

            await ProgramFixture.Until(() => _program.Service<ISetupOptionsService>().UserOptions.Lockchart.LockchartFlipped);
            var context = _program.Context;
            Assert.Equal("acc", context.Session.AccessToken.GetData());
            Assert.Equal(("ana", 3), (context.User.AuthenticatedUser.Username, context.User.AuthenticatedUser.ID));
            Assert.Equal(1, context.Installation.CurrentInstallation.ID);
            Assert.Equal(1, Assert.Single(main.Installations).ID);
            Assert.False(_program.ClassFactory.Managers.ParameterManager().ExistsParameter<UserTypedInPINParameter>());
            Assert.Equal(ViewType.KeyUserAuthenticationCard, (ViewType)Assert.Single(_program.Views.Shown, v => !Equals(v.Type, ViewType.IndeterministicProgressBar)).Type);
            users.Verify(u => u.GetUserRights(It.IsAny<GetUserRightsServerMessage>()), Times.Once);
            await ProgramFixture.Until(() => _program.Contract<IMaintenanceServiceContract>().Invocations.Count == 1);
        }
    }
}
