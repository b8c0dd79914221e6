using System.Threading.Tasks;
using Backend.Tests.Fixture;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Messages.BrandingCode;
using OnlineSOs.Messages.Customization.SetupOptions;
using OnlineSOs.Messages.InstallationRights;
using OnlineSOs.Messages.Installations;
using OnlineSOs.Messages.UserAuthentication;
using OnlineSOs.Messages.Users;
using OnlineSOs.Misc.SetupOptions;
using OnlineSOs.Replies.SecurityToken;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Transceivers.Online.HeimdalSecurityTokenServicesClient;
using Types.Views;
using ViewModels.Users;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The steps a job begins behind: the key's user signed in, as the server answers the sign-in.
    /// </summary>
    public static class JobSteps
    {
        /// <summary>The access token the server hands the signed-in user, sent with each call.</summary>
        public const string Token = "acc";

        /// <summary>
        /// The main window's sign-in with the PIN typed: the server knows the key's user, ana (3),
        /// of the installation given, whose rights and options are the defaults. Ends once the
        /// installation is the current one.
        /// </summary>
        public static async Task SignIn(this ProgramFixture program, int installation = 7, InstallationSOType installationType = InstallationSOType.LockingSystem, UserSOType userType = UserSOType.SuperUser)
        {
            program.Device.Setup(d => d.GetTokenKeyElementIdentity()).Returns(new CLIQAPIElementIdentityExtended { FCode = CLIQAPIFCode.AAKeyAES, CYMENEX = "K7", UID = 5 });
            program.Contract<ISecurityTokenServiceContract>().Setup(t => t.GetAccessToken(It.IsAny<GetAccessTokenServerMessage2>()))
                .Returns(new MulticommandServerReply { Done = true, ResultCode = 0, Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(GetAccessTokenServerReply),
                    new GetAccessTokenServerReply(Token, "ref", "ana", UserAuthenticationServerResult.Authenticated)) });
            var users = program.Contract<IUsersServiceContract>();
            users.Setup(u => u.GetUserByUsername(It.IsAny<UsernameServerMessage>())).Returns(new UserSO { ID = 3, IDInstallation = installation, Username = "ana", UserType = userType });
            users.Setup(u => u.GetUserRights(It.IsAny<GetUserRightsServerMessage>())).Returns(new UserRightsSO { IDInstallation = installation, IDUser = 3 });
            program.Contract<IInstallationsServiceContract>().Setup(i => i.GetInstallationByID(It.Is<GetInstallationByIDServerMessage>(m => m.IDInstallation == installation)))
                .Returns(new InstallationSO { ID = installation, Name = "Own", InstallationType = installationType });
            program.Contract<IInstallationRightsServiceContract>().Setup(r => r.GetInstallationRightsByID(It.IsAny<GetInstallationRightsByIDServerMessage>())).Returns(new InstallationRightsSO());
            program.Contract<IBrandingCodesServiceContract>().Setup(b => b.GetBrandingCodeByCode(It.IsAny<GetBrandingCodeByCodeServerMessage>())).Returns(new BrandingCodeSO { Code = 0, Brand = "CLIQ" });
            program.Contract<ISetupOptionsServiceContract>().Setup(o => o.GetUserSetupOptions(It.IsAny<GetUserSetupOptionsServerMessage>())).Returns(new UserSetupOptionsSO());
            program.Views.OnShow<VMKeyUserAuthentication>(ViewType.KeyUserAuthenticationCard, card =>
            {
                card.SetPIN("123456");
                card.CmdLaunchKeyUserAuthentication.Execute(card.CmdParamsLaunchKeyUserAuthentication);
            });
            program.MainWindow().SignInCommand.Execute(null);
            await ProgramFixture.Until(() => program.Context.Installation.CurrentInstallation?.ID == installation);
        }
    }
}
